/*
 * Edits the output path held by the main form's single instance. The constructor reads it into the
 * text box, and Browse can replace it with a path from a save dialog. OK writes the trimmed text
 * back and closes with OK, while Cancel leaves the path unchanged.
 */
using System;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// Edits frmMain's ExplicitOutputFilepath; empty means the join asks for the file.
    /// </summary>
    public partial class frmOutputFilepath : CustomForm
    {
        public frmOutputFilepath()
        {
            InitializeComponent();
            txtOutputFilepath.Text = frmMain.Instance.ExplicitOutputFilepath;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.FileName = txtOutputFilepath.Text;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    txtOutputFilepath.Text = sfd.FileName;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Because of the trim, a path of spaces alone is stored as empty.
            frmMain.Instance.ExplicitOutputFilepath = txtOutputFilepath.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
