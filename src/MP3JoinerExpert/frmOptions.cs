/*
 * Shows and changes the join settings. Load copies the saved settings into the controls, Browse
 * can replace the temp folder text with a folder chosen in a picker, and OK copies each control
 * back, saves the settings and closes with OK. Cancel closes without writing, so the saved values
 * stay as they were.
 */
using System;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// The settings no other screen sets. OK writes and saves them; Cancel leaves them.
    /// </summary>
    public partial class frmOptions : CustomForm
    {
        public frmOptions()
        {
            InitializeComponent();
            GradientBackground = true;
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            chkShowMsgOnSuccess.Checked = Properties.Settings.Default.ShowMsgOnSuccess;
            nudEffectPreviewSeconds.Value = Properties.Settings.Default.EffectPreviewSeconds;
            // The index is the setting: 0 by OS bitness, 1 64-bit, 2 32-bit.
            cmbFFMpeg.SelectedIndex = Properties.Settings.Default.FFMPEG64Bit;
            // The folder shown comes from Module.TempPath, while OK writes the TempPath setting.
            txtTempPath.Text = Module.TempPath;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = txtTempPath.Text;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                txtTempPath.Text = fbd.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.ShowMsgOnSuccess = chkShowMsgOnSuccess.Checked;
            Properties.Settings.Default.EffectPreviewSeconds = (int)nudEffectPreviewSeconds.Value;
            Properties.Settings.Default.FFMPEG64Bit = cmbFFMpeg.SelectedIndex;
            Properties.Settings.Default.TempPath = txtTempPath.Text;
            // Without Save, the values would last only for this run.
            Properties.Settings.Default.Save();
            this.DialogResult = DialogResult.OK;
        }
    }
}
