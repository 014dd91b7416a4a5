using System;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// Shown while a join runs: the output file, the elapsed time and the progress. Pause goes
    /// through the Join handler, which pauses and resumes; Stop ends the join.
    /// </summary>
    public partial class frmProgress : CustomForm
    {
        public static frmProgress Instance = null;
        private int elapsedSecs = 0;

        public frmProgress()
        {
            InitializeComponent();
            Instance = this;
            btnPause.Image = Properties.Resources.media_pause;
        }

        private void timTime_Tick(object sender, EventArgs e)
        {
            elapsedSecs++;
            lblTime.Text = TimeSpan.FromSeconds(elapsedSecs).ToString(@"hh\:mm\:ss");
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            frmMain.Instance.tsbJoinAudios_Click(sender, e);
        }

        /// <summary>
        /// Stopping a paused join also ends the pause, so the next Join click starts a new join.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            frmMain.Instance.ConversionStopped = true;
            frmMain.Instance.ConversionPaused = false;
            try
            {
                frmMain.Instance.psFFMpeg.Kill();
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
