/*
 * Adds a pole count, 1 or 2 and starting at 2, to the biquad panel, keeping the base defaults of
 * 3000 Hz and Q 0.707.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// A highpass or lowpass filter: the biquad panel plus the number of poles (1 or 2).
    /// </summary>
    public class ucHighpass : ucAllPass
    {
        public ucHighpass()
        {
            InitializeComponent();
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label3 = new Label();
            this.nudPoles = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudPoles)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 70);
            this.label3.Name = "label3";
            this.label3.Text = "Poles:";
            // 
            // nudPoles
            // 
            this.nudPoles.Location = new Point(130, 68);
            this.nudPoles.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.nudPoles.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPoles.Name = "nudPoles";
            this.nudPoles.Size = new Size(90, 20);
            this.nudPoles.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // ucHighpass
            // 
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudPoles);
            this.Name = "ucHighpass";
            ((System.ComponentModel.ISupportInitialize)(this.nudPoles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label3;
        public NumericUpDown nudPoles;
    }
}
