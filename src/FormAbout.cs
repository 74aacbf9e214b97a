/*
 * Gives the help window its designer layout and closes it when its OK button is clicked.
 */
using System;
using System.Windows.Forms;

namespace JaldeTro {

    public partial class FormAbout : Form {
        public FormAbout() {
            InitializeComponent();
        }

        /// <summary>
        /// The designer also makes this button the AcceptButton, so Enter closes the window the
        /// same way.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
