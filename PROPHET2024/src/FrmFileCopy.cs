/*
 * Lets the user choose a destination folder, starting on the Desktop, and returns it as a string
 * in the form's Tag when Backup is pressed. The OK result of Backup and the Cancel result of
 * Cancel end the dialog.
 */
using System;
using System.Windows.Forms;

namespace PROPHET2024
{
    public partial class FrmFileCopy : Form
    {
        public FrmFileCopy()
        {
            InitializeComponent();
        }

        private void FrmFileCopy_Load(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            textBoxPath.Text = folderBrowserDialog1.SelectedPath;
            listBoxFiles.SelectedIndex = 0;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // A cancelled browse leaves the previous path in place.
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                textBoxPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void buttonBackup_Click(object sender, EventArgs e)
        {
            Tag = textBoxPath.Text;
        }
    }
}
