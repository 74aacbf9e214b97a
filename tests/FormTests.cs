/*
 * Drives the main window, the settings window and the help window through their real controls,
 * using reflection, timers and message pumping, and checks the settings XML file, the window title
 * and the drawn result. Each test gets its own temporary data folder and a cleared registry key,
 * and tests run one at a time because they share the process environment, the registry and the
 * open-forms list. Modal dialogs are closed from a timer so that calls which open them return and
 * can be checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JaldeTro.Tests {

    public class FormTests : IDisposable {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh random folder
        /// under the temp path.
        /// </summary>
        private readonly string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly List<Form> forms = new List<Form>();

        // Each test starts from an empty settings folder and an empty registry key.
        public FormTests() {
            Directory.CreateDirectory(home);
            Control.CheckForIllegalCrossThreadCalls = true;  // a control touched off its own thread throws
            // Points the per-user data folder at home, so the program's settings file lands at
            // ListFile.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            // Passing false means a missing key raises no exception, so the first run on a machine
            // also works.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Alvafen", false);
        }

        /// <summary>
        /// Disposes every form that was registered through Shown, once the test ends.
        /// </summary>
        public void Dispose() {
            foreach (Form f in forms) f.Dispose();
        }

        private string ListFile => Path.Combine(home, "JaldeTro", "LuckyDraw.xml");

        private T Shown<T>(T form) where T : Form {
            // The form is registered before Show, so it is disposed even when Show throws.
            forms.Add(form);
            form.Show();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control {
            // The search includes nested containers, and Single throws unless exactly one control
            // has that name.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void Press(Form form, Keys key) {
            // Calls the protected OnKeyDown directly, so the form gets the key without needing
            // focus or key routing.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { new KeyEventArgs(key) });
        }

        // Runs an action that opens modal windows; closes each one from a timer and returns, for each,
        // its message text (message boxes) or its form type.
        private static List<string> Modals(Action act) {
            var seen = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => {
                // The last modal form in OpenForms is the dialog opened most recently. A message
                // box opened before FormSetting is recorded first, and FormSetting is recorded on
                // a later tick.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (top == null) return;
                // A form with a private msgbox_text field is recorded by that text, and any other
                // form by its class name.
                FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                seen.Add(text != null ? (string)text.GetValue(top) : top.GetType().Name);
                top.Close();
            };
            timer.Start();
            // The modal loops inside act keep pumping messages, so the timer ticks while act is
            // blocked.
            act();
            timer.Stop();
            return seen;
        }

        private static void Pump(int ms) {
            // Busy-loops on DoEvents so the main form's own timers can tick during the wait.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) Application.DoEvents();
        }

        private void Save(FormMain main, string list, string photoPath = null) {
            FormSetting fs = Shown(new FormSetting(main));
            Find<TextBox>(fs, "textBoxList").Text = list;
            // Only null skips photo mode, so an empty string still selects photo mode with an
            // empty folder path.
            if (photoPath != null) {
                Find<RadioButton>(fs, "radioButtonPhoto").Checked = true;
                Find<TextBox>(fs, "textBoxPhotoPath").Text = photoPath;
            }
            Find<Button>(fs, "btnOK").PerformClick();
        }

        private string Photos(params string[] names) {
            string dir = Path.Combine(home, "photos");
            Directory.CreateDirectory(dir);
            foreach (string name in names) {
                string file = Path.Combine(dir, name);
                // A .png name becomes a 4x4 image filled with the color its name spells, so
                // Red.png is red. Any other name becomes a one-character text file.
                if (name.EndsWith(".png")) {
                    using (var bmp = new Bitmap(4, 4)) {
                        using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.FromName(Path.GetFileNameWithoutExtension(name)));
                        bmp.Save(file, ImageFormat.Png);
                    }
                }
                else File.WriteAllText(file, "x");
            }
            return dir;
        }

        [Fact]
        public void StartCreatesSettingsFileAndMarksUnregistered() {
            FormMain main = Shown(new FormMain());
            var doc = new XmlDocument();
            doc.Load(ListFile);
            Assert.Equal("ByList", doc.SelectSingleNode("/ROOT/DrawWay").InnerText);
            Assert.Equal("", doc.SelectSingleNode("/ROOT/PhotoPath").InnerText);
            Assert.Equal(0, doc.SelectSingleNode("/ROOT/CandidateList").ChildNodes.Count);
            Assert.EndsWith("（未注册版）", main.Text);
        }

        [Fact]
        public void SettingsOkSavesNamesAndCancelKeepsFile() {
            FormMain main = Shown(new FormMain());
            // The blank lines are dropped, so this text saves exactly two Candidate elements.
            Save(main, "\r\n张三\r\nBob\r\n");
            var doc = new XmlDocument();
            doc.Load(ListFile);
            Assert.Equal(new[] { "张三", "Bob" }, doc.SelectNodes("/ROOT/CandidateList/Candidate").Cast<XmlNode>().Select(n => n.InnerText));
            Assert.Equal("ByList", doc.SelectSingleNode("/ROOT/DrawWay").InnerText);

            string saved = File.ReadAllText(ListFile);
            FormSetting fs = Shown(new FormSetting(main));
            // Reopening shows each saved name followed by CRLF.
            Assert.Equal("张三\r\nBob\r\n", Find<TextBox>(fs, "textBoxList").Text);
            Find<TextBox>(fs, "textBoxList").Text = "Carol";
            Find<Button>(fs, "btnCancel").PerformClick();
            // Cancel must leave the file byte-for-byte unchanged.
            Assert.Equal(saved, File.ReadAllText(ListFile));
        }

        [Fact]
        public void DrawByListShowsNamesAndStops() {
            FormMain main = Shown(new FormMain());
            Save(main, "张三\r\nBob");
            Button draw = Find<Button>(main, "btnDraw");
            Label label = Find<Label>(main, "labelCandidate");
            draw.PerformClick();
            // Pumping for 400 ms lets the rolling timer put some name on the label.
            Pump(400);
            Assert.Contains(label.Text, new[] { "张三", "Bob" });
            Assert.Equal("停止", draw.Text);
            draw.PerformClick();
            Pump(200);
            Assert.Equal("抽奖", draw.Text);
            Assert.Contains(label.Text, new[] { "张三", "Bob" });
        }

        [Fact]
        public void DrawByPhotoShowsOnePicture() {
            FormMain main = Shown(new FormMain());
            Save(main, "", Photos("Red.png", "Blue.png"));
            Button draw = Find<Button>(main, "btnDraw");
            draw.PerformClick();
            // The pixel is read while the draw is still running, before the second click stops it.
            Color shown = ((Bitmap)Find<PictureBox>(main, "pictureBoxPhoto").Image).GetPixel(0, 0);
            draw.PerformClick();
            Assert.Contains(shown.ToArgb(), new[] { Color.Red.ToArgb(), Color.Blue.ToArgb() });
            // Photo mode hides the name label.
            Assert.False(Find<Label>(main, "labelCandidate").Visible);
        }

        [Fact]
        public void F1OpensHelpAndItsButtonClosesIt() {
            FormMain main = Shown(new FormMain());
            bool closed = false;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => {
                FormAbout about = Application.OpenForms.OfType<FormAbout>().SingleOrDefault();
                if (about == null) return;
                timer.Stop();
                about.FormClosed += (o, a) => closed = true;
                Find<Button>(about, "btnOK").PerformClick();
            };
            timer.Start();
            // FormAbout opens modally, so Press returns only after it closes. closed being true
            // shows that its OK button closed it.
            Press(main, Keys.F1);
            Assert.True(closed);
        }

        [Fact]
        public void KeysToggleButtonsDrawAndFullScreen() {
            // Without a window manager a shown window never reads as maximised, so Esc goes first.
            var main = new FormMain();
            // A new main window starts maximised. Esc sets it back to normal.
            Assert.Equal(FormWindowState.Maximized, main.WindowState);
            Press(main, Keys.Escape);
            Assert.Equal(FormWindowState.Normal, main.WindowState);
            Shown(main);
            Save(main, "张三");
            Button draw = Find<Button>(main, "btnDraw");
            Button[] buttons = { draw, Find<Button>(main, "btnSetting"), Find<Button>(main, "btnHelp") };
            // F9 toggles all three buttons together, so pressing it twice shows them again.
            Press(main, Keys.F9);
            Assert.All(buttons, b => Assert.False(b.Visible));
            Press(main, Keys.F9);
            Assert.All(buttons, b => Assert.True(b.Visible));

            Press(main, Keys.F2);
            Assert.Equal("停止", draw.Text);
            // With a single name, the label shows it as soon as F2 starts the draw.
            Assert.Equal("张三", Find<Label>(main, "labelCandidate").Text);
            Press(main, Keys.F2);
            Assert.Equal("抽奖", draw.Text);
        }

        [Fact]
        public void RegCodeIsRefused() {
            Shown(new FormMain());
            // The first FormMain created this key, so OpenSubKey finds it here.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Alvafen\LuckyDraw", true)) {
                key.SetValue("RegName", "张三");
                key.SetValue("RegCode", "1234-5678");
            }
            // Even with a name and a code stored, a new main window still shows the unregistered
            // title.
            Assert.EndsWith("（未注册版）", Shown(new FormMain()).Text);
        }

        [Fact]
        public void DrawWithNothingToDrawAsksForSettings() {
            FormMain main = Shown(new FormMain());
            Button draw = Find<Button>(main, "btnDraw");
            // Clicking with no names shows a message and then opens the settings window, and the
            // button stays 抽奖.
            Assert.Equal(new[] { "请先设置名单！", "FormSetting" }, Modals(draw.PerformClick));
            Assert.Equal("抽奖", draw.Text);

            // The list emptied while a draw runs: the next tick asks on the form's own thread.
            Save(main, "张三");
            draw.PerformClick();
            // The draw is running when the list is saved as empty, and the following tick shows
            // the same two dialogs.
            Assert.Equal(new[] { "请先设置名单！", "FormSetting" }, Modals(() => { Save(main, ""); Pump(400); }));
            Assert.Equal("抽奖", draw.Text);

            // A picture that cannot be read leaves nothing to draw.
            string bad = Path.Combine(home, "bad");
            Directory.CreateDirectory(bad);
            File.WriteAllText(Path.Combine(bad, "bad.png"), "x");
            // Whatever dialogs this save opens are closed and ignored. Only the draw that follows
            // is checked.
            Modals(() => Save(main, "张三", bad));
            Assert.Equal(new[] { "请先设置名单或复制照片到指定目录！", "FormSetting" }, Modals(draw.PerformClick));

            // A folder holding only a text file produces exactly one dialog when it is saved.
            Assert.Single(Modals(() => Save(main, "张三", Photos("note.txt"))));
            Assert.Equal(new[] { "请先设置名单或复制照片到指定目录！", "FormSetting" }, Modals(draw.PerformClick));
        }

        [Fact]
        public void PhotoFolderWarnsOnceAndDrawsOnlyAcceptedPictures() {
            FormMain main = Shown(new FormMain());
            string dir = Photos("Red.png", "note.txt");
            // A 102400-byte file of zeros named big.png sits beside the valid picture.
            File.WriteAllBytes(Path.Combine(dir, "big.png"), new byte[102400]);
            // Saving the folder warns exactly once, even though two of its files are not accepted.
            Assert.Single(Modals(() => Save(main, "", dir)));
            Button draw = Find<Button>(main, "btnDraw");
            for (int i = 0; i < 5; i++) {
                draw.PerformClick();
                // Five draws in a row all show red, so Red.png is the only picture in the pool.
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)Find<PictureBox>(main, "pictureBoxPhoto").Image).GetPixel(0, 0).ToArgb());
                draw.PerformClick();
            }
        }

        [Fact]
        public void PhotoModeWithoutFolderIsRefused() {
            FormMain main = Shown(new FormMain());
            string saved = File.ReadAllText(ListFile);
            // Photo mode with an empty folder shows only this message, and the file stays
            // unchanged.
            Assert.Equal(new[] { "请选择图片目录！" }, Modals(() => Save(main, "张三", "")));
            Assert.Equal(saved, File.ReadAllText(ListFile));
        }
    }
}
