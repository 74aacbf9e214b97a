/*
 * Modal settings dialog that reads the same XML file as FormMain and shows its candidates one per
 * line, its draw mode and its photo folder. On OK it sends the edited values back through
 * FormMain.CreateLuckList. The two radio buttons set drwWay, and UpdateEnableByDrawWay enables
 * only the group box for that mode. Cancel and Escape close without saving anything.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace JaldeTro {

    public partial class FormSetting : Form {
        private FormMain mainfrm;
        /// <summary>
        /// The dialog's working copy of the mode; it reaches the file only through btnOK_Click.
        /// </summary>
        private DrawWays drwWay = DrawWays.ByList;
        private string PhotoPath = "";

        /// <summary>
        /// Each candidate is followed by "\r\n", so the text ends with a line break, which the Trim
        /// in btnOK_Click removes.
        /// </summary>
        public FormSetting(FormMain fm) {
            InitializeComponent();
            mainfrm = fm;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            String list = "";
            string ListFile = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\JaldeTro\LuckyDraw.xml";
            doc.Load(ListFile);
            XmlNodeList nodes = doc.SelectNodes("//ROOT//CandidateList//Candidate");
            foreach (XmlNode nd in nodes) {
                list += nd.InnerText + "\r\n";
            }
            textBoxList.Text = list;
            XmlNode drawWayElem = doc.SelectSingleNode("//ROOT//DrawWay");
            drwWay = (DrawWays)Enum.Parse(typeof(DrawWays), drawWayElem.InnerText);
            UpdateEnableByDrawWay();
            if (drwWay == DrawWays.ByList) {
                radioButtonList.Checked = true;
            }
            else if (drwWay == DrawWays.ByPhoto) {
                radioButtonPhoto.Checked = true;
            }
            XmlNode photoPathElem = doc.SelectSingleNode("//ROOT//PhotoPath");
            PhotoPath = photoPathElem.InnerText;
            // The box is read-only, so btnDir_Click is the only way the user can change the path.
            textBoxPhotoPath.Text = PhotoPath;
        }

        /// <summary>
        /// Photo mode needs a folder; list mode accepts any text, including empty text, which saves
        /// one empty Candidate.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            PhotoPath = textBoxPhotoPath.Text;
            if (drwWay == DrawWays.ByPhoto && String.IsNullOrEmpty(PhotoPath)) {
                MessageBox.Show("请选择图片目录！");
                return;
            }
            // Trim drops leading and trailing blank lines, so "Ann\r\nBob\r\n" is sent as
            // "Ann\r\nBob" and makes exactly two Candidate elements.
            mainfrm.CreateLuckList(textBoxList.Text.Trim(), drwWay, PhotoPath);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void textBoxList_KeyUp(object sender, KeyEventArgs e) {
            //  Ctrl-A Select All
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A) {
                ((TextBox)sender).SelectAll();
            }
        }

        private void UpdateEnableByDrawWay() {
            if (drwWay == DrawWays.ByList) {
                this.groupBoxList.Enabled = true;
                this.groupBoxPhoto.Enabled = false;
            } else if (drwWay == DrawWays.ByPhoto) {
                this.groupBoxList.Enabled = false;
                this.groupBoxPhoto.Enabled = true;
            }
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the selection moves, so each handler
        /// acts only when its own button becomes checked.
        /// </summary>
        private void radioButtonList_CheckedChanged(object sender, EventArgs e) {
            if (this.radioButtonList.Checked) {
                drwWay = DrawWays.ByList;
                UpdateEnableByDrawWay();
            }
        }

        private void radioButtonPhoto_CheckedChanged(object sender, EventArgs e) {
            if (this.radioButtonPhoto.Checked) {
                drwWay = DrawWays.ByPhoto;
                UpdateEnableByDrawWay();
            }
        }

        private void btnDir_Click(object sender, EventArgs e) {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // If the user cancels the folder dialog, the previous path stays.
            if (dlg.ShowDialog() == DialogResult.OK) {
                this.textBoxPhotoPath.Text = dlg.SelectedPath;
            }
            dlg.Dispose();
        }

        private void FormSetting_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                this.Close();
            }
        }
    }
}
