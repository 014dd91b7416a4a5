/*
 * Adds a constant-skirt-gain check box below the biquad panel; the base constructor fills the
 * shared fields first, so the 0.5 width set here replaces its 0.707.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// The band-pass editor: the biquad panel (width 0.5, as in ffmpeg) plus constant skirt gain.
    /// </summary>
    public class ucBandPass : ucAllPass
    {
        public static ucBandPass Instance = null;

        public ucBandPass()
        {
            InitializeComponent();
            nudWidth.Value = 0.5M;
            Instance = this;
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.chkCsg = new CheckBox();
            this.SuspendLayout();
            // 
            // chkCsg
            // 
            this.chkCsg.AutoSize = true;
            this.chkCsg.Location = new Point(10, 70);
            this.chkCsg.Name = "chkCsg";
            this.chkCsg.Text = "Constant skirt gain";
            // 
            // ucBandPass
            // 
            this.Controls.Add(this.chkCsg);
            this.Name = "ucBandPass";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public CheckBox chkCsg;
    }
}
