/*
 * Edits the Bauer binaural cut frequency (0-2000 Hz, starting at 700) and feed level in tenths of
 * a dB (0-150, starting at 45, that is 4.5 dB).
 */
using System.Drawing;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// The Bauer stereo-to-binaural editor, at the cut and feed of ffmpeg's default profile.
    /// </summary>
    public class ucBs2b : UserControl
    {
        public static ucBs2b Instance = null;

        public ucBs2b()
        {
            InitializeComponent();
            // The newest panel replaces any earlier one in Instance.
            Instance = this;
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.nudCut = new NumericUpDown();
            this.label2 = new Label();
            this.nudFeedLevel = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudCut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFeedLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 14);
            this.label1.Name = "label1";
            this.label1.Text = "Cut frequency (Hz):";
            // 
            // nudCut
            // 
            this.nudCut.Location = new Point(150, 12);
            this.nudCut.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudCut.Name = "nudCut";
            this.nudCut.Size = new Size(90, 20);
            this.nudCut.Value = new decimal(new int[] { 700, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Feed level (0.1 dB):";
            // 
            // nudFeedLevel
            // 
            this.nudFeedLevel.Location = new Point(150, 40);
            this.nudFeedLevel.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            this.nudFeedLevel.Name = "nudFeedLevel";
            this.nudFeedLevel.Size = new Size(90, 20);
            this.nudFeedLevel.Value = new decimal(new int[] { 45, 0, 0, 0 });
            // 
            // ucBs2b
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudCut);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudFeedLevel);
            this.Name = "ucBs2b";
            this.Size = new Size(260, 72);
            ((System.ComponentModel.ISupportInitialize)(this.nudCut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFeedLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        public NumericUpDown nudCut;
        private Label label2;
        public NumericUpDown nudFeedLevel;
    }
}
