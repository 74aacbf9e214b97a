/*
 * Runs a random draw window that cycles the displayed candidate every 150 ms until stopped,
 * showing either a name from a list or a preloaded image from a photo folder. Settings live in an
 * XML file under the user's local application data. On first run the constructor writes that file
 * with empty elements; otherwise UpdateDrawSetting loads the candidates, the draw mode and the
 * photo folder into memory. The settings dialog writes edits back through CreateLuckList, which
 * saves the file and reloads it the same way. DrawOrStop toggles DrawActive and the timer, and
 * each tick calls DisplayRandomCandidate, which picks a random entry from the current pool.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Timers;

namespace JaldeTro {

    public partial class FormMain : Form {
        /// <summary>
        /// Candidate strings from the XML, with empty entries left out; UpdateDrawSetting clears
        /// and rebuilds it on each reload.
        /// </summary>
        private List<String> LuckyList = null;
        /// <summary>
        /// True while a draw is running; the timer handler, DisplayRandomCandidate and the button
        /// text all follow it.
        /// </summary>
        private bool DrawActive = false;
        /// <summary>
        /// Its SynchronizingObject is the form, so Elapsed is raised on the UI thread, beside the
        /// reloads and dialogs that share LuckyList.
        /// </summary>
        System.Timers.Timer LuckyTimer = null;

        /// <summary>
        /// FormSetting builds the same path on its own, so the two must change together.
        /// </summary>
        private string ListFile = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\JaldeTro\LuckyDraw.xml";
        /// <summary>
        /// Reused by every UpdateDrawSetting call, which reloads it from ListFile.
        /// </summary>
        private XmlDocument ListXml = null;

        /// <summary>
        /// Chooses which pool DisplayRandomCandidate draws from and whether the label or the
        /// picture box is visible.
        /// </summary>
        private DrawWays drwWay = DrawWays.ByList;
        private string PhotoPath = "";
        /// <summary>
        /// Kept in step with ImageMemList: both are appended together, so index i of ImageMemList
        /// is the image loaded from PhotoFileList[i].
        /// </summary>
        private List<String> PhotoFileList = null;
        /// <summary>
        /// Images stay loaded in memory, so each tick only swaps a reference instead of reading a
        /// file.
        /// </summary>
        private List<Image> ImageMemList = null;

        //  Hide buttons F9
        bool ShowButton = true;

        public FormMain() {
            InitializeComponent();
            // Creates the registry key first, so that CheckReg at the end of the constructor has a
            // key to open.
            InitReg();
            ShowButton = true;

            DrawActive = false;
            // The timer is created stopped; only DrawOrStop starts it.
            LuckyTimer = new System.Timers.Timer(150);  //150ms lucky timer
            LuckyTimer.SynchronizingObject = this;
            LuckyTimer.Elapsed += new ElapsedEventHandler(LuckyTimer_Elapsed);

            // The lists must exist before UpdateDrawSetting runs below, because it clears and
            // fills them.
            LuckyList = new List<String>();
            PhotoFileList = new List<string>();
            ImageMemList = new List<Image>();

            // The folder must exist before the first Save of ListFile.
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\JaldeTro"))
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\JaldeTro");

            //  Create default lucky list
            ListXml = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities.
            ListXml.XmlResolver = null;
            // First run writes a skeleton with DrawWay ByList, an empty PhotoPath and an empty
            // CandidateList; the in-memory lists stay empty and drwWay keeps its ByList default.
            if (!File.Exists(ListFile)) {
                XmlNode declarenode = ListXml.CreateXmlDeclaration("1.0", "utf-8", "");
                ListXml.AppendChild(declarenode);

                XmlElement elemROOT = ListXml.CreateElement("ROOT");
                XmlElement elemDrawWay = ListXml.CreateElement("DrawWay");
                elemDrawWay.InnerText = DrawWays.ByList.ToString();
                elemROOT.AppendChild(elemDrawWay);
                XmlElement elemPhotoPath = ListXml.CreateElement("PhotoPath");
                elemROOT.AppendChild(elemPhotoPath);
                XmlElement elemList = ListXml.CreateElement("CandidateList");
                elemROOT.AppendChild(elemList);
                ListXml.AppendChild(elemROOT);
                ListXml.Save(ListFile);
            }
            else {
                // An existing file is loaded into the lists, and the mode's control is shown.
                UpdateDrawSetting();
            }

            CheckReg();
        }

        /// <summary>
        /// Opens the key with write access only to test whether it exists, and creates it when it
        /// is missing.
        /// </summary>
        private void InitReg() {
            RegistryKey aKey = Registry.CurrentUser.OpenSubKey(@"Software\Alvafen\LuckyDraw", true);
            if (aKey == null) {
                aKey = Registry.CurrentUser.CreateSubKey(@"Software\Alvafen\LuckyDraw");
                aKey.Close();
            }
        }

        /// <summary>
        /// Sets FormReg.K3 from RegCode: false when the code is null or empty, or when
        /// FormReg.ValidateRegCode rejects it; when the code passes it is set true and RegName is
        /// copied too. Any exception, including a missing key that leaves aKey null, skips
        /// everything, so K3 and the title stay as they were.
        /// </summary>
        private void CheckReg() {
            try {
                RegistryKey aKey = Registry.CurrentUser.OpenSubKey(@"Software\Alvafen\LuckyDraw", false);
                string regname = (string)aKey.GetValue("RegName");
                string regcode = (string)aKey.GetValue("RegCode");
                if (String.IsNullOrEmpty(regcode)) {
                    FormReg.K3 = false;
                } else {
                    if (FormReg.ValidateRegCode(regcode)) {
                        FormReg.K3 = true;
                        FormReg.RegName = regname;
                    }
                    else {
                        FormReg.K3 = false;
                    }
                }
                aKey.Close();
                if (!FormReg.K3) {
                    this.Text += "（未注册版）";
                }
            }
            catch (Exception) {

            }
        }

        /// <summary>
        /// Rereads ListFile into memory: every Candidate element under ROOT, the DrawWay text
        /// parsed by enum name, and the photo folder. Any exception ends the method at that point
        /// without a message, so later steps keep their previous values.
        /// </summary>
        private void UpdateDrawSetting() {
            try {
                // Cleared before Load, so a failed load leaves an empty list instead of the old
                // one.
                LuckyList.Clear();
                ListXml.Load(ListFile);
                XmlNodeList listCandidates = ListXml.SelectNodes("//ROOT//Candidate");

                foreach (XmlNode node in listCandidates) {
                    string candidate = node.InnerText;
                    if (!String.IsNullOrEmpty(candidate))
                        LuckyList.Add(candidate);
                }

                XmlNode drawWayElement = ListXml.SelectSingleNode("//ROOT//DrawWay");
                drwWay = (DrawWays)Enum.Parse(typeof(DrawWays), drawWayElement.InnerText);

                if (drwWay == DrawWays.ByList) {
                    labelCandidate.Visible = true;
                    pictureBoxPhoto.Visible = false;
                    this.BackgroundImage = JaldeTro.Properties.Resources.lucky;
                }
                else if (drwWay == DrawWays.ByPhoto) {
                    labelCandidate.Visible = false;
                    pictureBoxPhoto.Visible = true;
                    this.BackgroundImage = null;
                }

                XmlNode photoPathElement = ListXml.SelectSingleNode("//ROOT//PhotoPath");
                PhotoPath = photoPathElement.InnerText;
                PhotoFileList.Clear();
                // If the picture box shows one of the pooled images, it is given a Bitmap copy
                // first, so the box never holds an image that is disposed on the next line.
                if (ImageMemList.Contains(pictureBoxPhoto.Image)) pictureBoxPhoto.Image = new Bitmap(pictureBoxPhoto.Image);
                foreach (Image img in ImageMemList) img.Dispose();
                ImageMemList.Clear();
                if (!String.IsNullOrEmpty(PhotoPath)) {
                    // Only files directly in the folder are listed, not those in subfolders.
                    string[] photoFiles = Directory.GetFiles(PhotoPath);
                    foreach (string photofile in photoFiles) {
                        FileInfo fi = new FileInfo(photofile);
                        // The extension must match exactly and is case-sensitive, and the size
                        // must be under 102400 bytes; for example "a.JPG" or a 102400-byte "b.png"
                        // is skipped.
                        if ((fi.Extension == ".png" || fi.Extension == ".jpg" || fi.Extension == ".gif") && fi.Length < 102400) {
                            // Image.FromFile keeps the file open while the image lives; the next
                            // reload releases it when it disposes the pool.
                            ImageMemList.Add(Image.FromFile(photofile));
                            PhotoFileList.Add(photofile);
                        }
                    }

                    // Any skipped file, whatever the reason, brings up one warning that lists the
                    // rules.
                    if (PhotoFileList.Count < photoFiles.Length) {
                        MessageBox.Show("* " + PhotoPath + " 目录下发现不符合条件图片文件!\r\n* 图片文件必须小于100KB，格式为jpg、gif、png 之一 !\r\n* 图片目录下请勿放置其它文件！", "请检查照片目录");
                    }
                }
            }
            catch (Exception) {

            }
        }


        /// <summary>
        /// Called on the UI thread; when the draw has been stopped it disables itself instead of
        /// showing another candidate.
        /// </summary>
        private void LuckyTimer_Elapsed(Object sender, ElapsedEventArgs e) {
            if (DrawActive) {
                DisplayRandomCandidate();
            }
            else {
                LuckyTimer.Enabled = false;
            }
        }

        private void btnSetting_Click(object sender, EventArgs e) {
            ShowSetting();
        }

        /// <summary>
        /// The dialog is modal; on OK it calls CreateLuckList before closing, so the reload has
        /// already happened when ShowDialog returns.
        /// </summary>
        private void ShowSetting() {
            FormSetting fs = new FormSetting(this);
            fs.ShowDialog();
            fs.Dispose();
        }

        /// <summary>
        /// Loads the file fresh, removes every Candidate under CandidateList, and adds one
        /// Candidate for each line of AllList, accepting CRLF or LF line ends. For example,
        /// "Ann\r\nBob\n" becomes "Ann\nBob\n" and splits into "Ann", "Bob" and "", so an empty
        /// element is saved; UpdateDrawSetting later skips it. Exceptions here are not caught.
        /// </summary>
        public void CreateLuckList(String AllList, DrawWays drwWay, string PhotoPath) {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(ListFile);
            XmlNode candidatelistElem = doc.SelectSingleNode("//ROOT//CandidateList");
            XmlNodeList candidateNodes = doc.SelectNodes("//ROOT//CandidateList//Candidate");
            foreach (XmlNode nd in candidateNodes) {
                candidatelistElem.RemoveChild(nd);
            }
            String txt = AllList.Replace("\r\n", "\n");
            XmlElement CandidateElem;
            foreach (string candidate in txt.Split('\n')) {
                CandidateElem = doc.CreateElement("Candidate");
                CandidateElem.InnerText = candidate;
                candidatelistElem.AppendChild(CandidateElem);
            }
            XmlNode drawWayElem = doc.SelectSingleNode("//ROOT//DrawWay");
            drawWayElem.InnerText = drwWay.ToString();
            XmlNode photoPathElem = doc.SelectSingleNode("//ROOT//PhotoPath");
            photoPathElem.InnerText = PhotoPath;

            doc.Save(ListFile);
            // Reloading at once makes the in-memory pools match what was just saved.
            UpdateDrawSetting();
        }


        /// <summary>
        /// Stopping halts the timer before it clears DrawActive. Starting sets DrawActive before
        /// Start and shows one candidate at once, so the display changes without waiting 150 ms; if
        /// the pool is empty, that first call stops the draw again.
        /// </summary>
        private void DrawOrStop() {
            if (DrawActive) {
                LuckyTimer.Stop();
                DrawActive = false;
                btnDraw.Text = "抽奖";
            }
            else {
                DrawActive = true;
                btnDraw.Text = "停止";
                LuckyTimer.Start();
                DisplayRandomCandidate();
            }
        }

        private void btnDraw_Click(object sender, EventArgs e) {
            DrawOrStop();
        }

        /// <summary>
        /// An empty pool stops the draw and opens the settings dialog.
        /// </summary>
        private void DisplayRandomCandidate() {
            int len;
            if (drwWay == DrawWays.ByList) {
                len = LuckyList.Count;
                if (len < 1) {
                    // Resets the timer, DrawActive and the button text to the stopped state before
                    // the modal settings dialog opens.
                    LuckyTimer.Enabled = false;
                    MessageBox.Show("请先设置名单！");
                    DrawActive = false;
                    btnDraw.Text = "抽奖";
                    ShowSetting();
                    return;
                }
                // Each call gets a new Random seeded from a fresh Guid's hash; Next(len) returns 0
                // to len-1, so with 3 names it returns 0, 1 or 2, and the same name can come up on
                // two ticks in a row.
                Random ra = new System.Random(Guid.NewGuid().GetHashCode());
                int index = ra.Next(len);
                DisplayLuckyCandidate(LuckyList[index]);
            }
            else if (drwWay == DrawWays.ByPhoto) {
                len = PhotoFileList.Count;
                if (len < 1) {
                    LuckyTimer.Enabled = false;
                    MessageBox.Show("请先设置名单或复制照片到指定目录！");
                    DrawActive = false;
                    btnDraw.Text = "抽奖";
                    ShowSetting();
                    return;
                }

                Random ra = new System.Random(Guid.NewGuid().GetHashCode());
                int index = ra.Next(len);
                // Indexing ImageMemList with a count taken from PhotoFileList works because both
                // lists always have the same length.
                DisplayLuckyCandidateImage(ImageMemList[index]);
            }
        }
        private delegate void StringDisplay(string s);
        /// <summary>
        /// If called off the UI thread, the call is sent to the UI thread through Invoke; timer
        /// ticks already arrive there because of SynchronizingObject.
        /// </summary>
        private void DisplayLuckyCandidate(string Candidate) {
            if (this.labelCandidate.InvokeRequired) {
                StringDisplay d = new StringDisplay(this.DisplayLuckyCandidate);
                this.Invoke(d, new object[] { Candidate });
            }
            else {
                this.labelCandidate.Text = Candidate;
                // Repaints now instead of waiting for the message loop, so each 150 ms change is
                // drawn.
                this.labelCandidate.Refresh();
            }
        }
        private void DisplayLuckyCandidatePhoto(string CandidatePhotoFile) {
            if (this.pictureBoxPhoto.InvokeRequired) {
                StringDisplay d = new StringDisplay(this.DisplayLuckyCandidatePhoto);
                this.Invoke(d, new object[] { CandidatePhotoFile });
            }
            else {
                // The file is read in the background, and the box updates when loading finishes.
                this.pictureBoxPhoto.LoadAsync(CandidatePhotoFile);
            }
        }

        private delegate void ImageDisplay(Image image);
        private void DisplayLuckyCandidateImage(Image CandidateImage) {
            if (this.pictureBoxPhoto.InvokeRequired) {
                ImageDisplay d = new ImageDisplay(this.DisplayLuckyCandidateImage);
                this.Invoke(d, new object[] { CandidateImage });
            }
            else {
                // Assigns the pooled image itself, which lets UpdateDrawSetting find it in
                // ImageMemList before disposing the pool.
                this.pictureBoxPhoto.Image = CandidateImage;
            }
        }

        /// <summary>
        /// KeyPreview on the form lets these keys reach this handler even when a control has focus;
        /// Escape only takes the window out of the maximized state.
        /// </summary>
        private void FormMain_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.F2:
                    DrawOrStop();
                    break;
                case Keys.F1:
                    ShowHelp();
                    break;
                case Keys.F9:
                    ShowOrHideButton();
                    break;
                case Keys.F10:
                    ShowSetting();
                    break;
                case Keys.Escape:
                    this.WindowState = FormWindowState.Normal;
                    break;
            }
        }

        private void btnHelp_Click(object sender, EventArgs e) {
            ShowHelp();
        }

        private void ShowHelp() {
            FormAbout fa = new FormAbout();
            fa.ShowDialog();
            fa.Dispose();
        }

        /// <summary>
        /// The buttons only hide; their actions stay on F1, F2 and F10.
        /// </summary>
        private void ShowOrHideButton() {
            if (ShowButton) {
                ShowButton = false;
                btnHelp.Visible = false;
                btnSetting.Visible = false;
                btnDraw.Visible = false;
            }
            else {
                ShowButton = true;
                btnHelp.Visible = true;
                btnSetting.Visible = true;
                btnDraw.Visible = true;
            }
        }
    }
}
