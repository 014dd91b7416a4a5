using System;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// Finds the audio bitrate that makes the joined file the target size, and stores it as the
    /// output bitrate in the form the output-format dialog lists ("128k" is 128 kbit/s).
    /// </summary>
    public partial class frmFileSizeBitrates : CustomForm
    {
        private static readonly long[] UnitBytes = { 1, 1024, 1024 * 1024 };

        public frmFileSizeBitrates()
        {
            InitializeComponent();
            GradientBackground = true;
            cmbUnit.SelectedIndex = 2;
            int msecs = frmMain.Instance.CurrentTotalJoinDuration;
            lblDurationValue.Text = TimeSpan.FromMilliseconds(msecs).ToString(@"hh\:mm\:ss");
        }

        /// <summary>
        /// Bits per millisecond are kbit/s: 960,000 bytes over 60,000 ms give 128. Rounded down,
        /// so that the file does not outgrow the target. 0 when the list or the size is empty.
        /// </summary>
        private long Bitrate
        {
            get
            {
                int msecs = frmMain.Instance.CurrentTotalJoinDuration;
                if (msecs <= 0)
                {
                    return 0;
                }
                return (long)nudSize.Value * UnitBytes[cmbUnit.SelectedIndex] * 8 / msecs;
            }
        }

        private void Size_Changed(object sender, EventArgs e)
        {
            lblBitrateValue.Text = Bitrate > 0 ? Bitrate + " kbit/s" : "-";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (frmMain.Instance.CurrentTotalJoinDuration <= 0)
            {
                Module.ShowErrorMsg("Please add audio files to the list first !");
                return;
            }
            if (nudSize.Value == 0)
            {
                Module.ShowErrorMsg("Please enter the size of the output file !");
                return;
            }
            Properties.Settings.Default.OFAudioBitrate = Bitrate + "k";
            this.DialogResult = DialogResult.OK;
        }
    }
}
