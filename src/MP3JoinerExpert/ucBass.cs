/*
 * Adds a gain field to the biquad panel, -900 to 900 dB in hundredths and starting at 0; the base
 * runs first, so 100 Hz and 0.5 here replace its 3000 Hz and 0.707.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// A shelving filter: the biquad panel plus the gain, with the defaults of ffmpeg's bass
    /// filter (100 Hz, width 0.5).
    /// </summary>
    public class ucBass : ucAllPass
    {
        public ucBass()
        {
            InitializeComponent();
            nudFrequency.Value = 100;
            nudWidth.Value = 0.5M;
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label3 = new Label();
            this.nudGain = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudGain)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 70);
            this.label3.Name = "label3";
            this.label3.Text = "Gain (dB):";
            // 
            // nudGain
            // 
            this.nudGain.DecimalPlaces = 2;
            this.nudGain.Location = new Point(130, 68);
            this.nudGain.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nudGain.Minimum = new decimal(new int[] { 900, 0, 0, -2147483648 });
            this.nudGain.Name = "nudGain";
            this.nudGain.Size = new Size(90, 20);
            // 
            // ucBass
            // 
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudGain);
            this.Name = "ucBass";
            ((System.ComponentModel.ISupportInitialize)(this.nudGain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label3;
        public NumericUpDown nudGain;
    }
}
