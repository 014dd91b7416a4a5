/*
 * Picks a fade's length, 0 to 86400 seconds in hundredths and starting at 1, and its curve, which
 * GetCurve turns into ffmpeg's afade curve name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// Length and curve of a fade; the fade-in and fade-out editors are this panel.
    /// </summary>
    public class ucFade : UserControl
    {
        /// <summary>
        /// ffmpeg's afade curve names, in the order of cmbCurve's items.
        /// </summary>
        private static readonly string[] Curves = { "tri", "qsin", "esin", "hsin", "log", "ipar", "qua", "cub", "squ",
                                                    "cbr", "par", "exp", "iqsin", "ihsin", "dese", "desi", "losi" };

        public ucFade()
        {
            InitializeComponent();
            cmbCurve.SelectedIndex = 0;
        }

        public string GetCurve()
        {
            // Curves and cmbCurve's 17 items must stay in the same order: index 4, Logarithmic,
            // gives "log". The constructor's Linear selection keeps the index in range.
            return Curves[cmbCurve.SelectedIndex];
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.nudDuration = new NumericUpDown();
            this.label2 = new Label();
            this.cmbCurve = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 14);
            this.label1.Name = "label1";
            this.label1.Text = "Duration (seconds):";
            // 
            // nudDuration
            // 
            this.nudDuration.DecimalPlaces = 2;
            this.nudDuration.Location = new Point(130, 12);
            this.nudDuration.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.nudDuration.Name = "nudDuration";
            this.nudDuration.Size = new Size(90, 20);
            this.nudDuration.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Curve:";
            // 
            // cmbCurve
            // 
            this.cmbCurve.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCurve.Items.AddRange(new object[] {
            "Linear", "Quarter of a sine wave", "Exponential sine", "Half of a sine wave", "Logarithmic",
            "Inverted parabola", "Quadratic", "Cubic", "Square root", "Cubic root", "Parabola", "Exponential",
            "Inverted quarter of a sine wave", "Inverted half of a sine wave", "Double-exponential seat",
            "Double-exponential sigmoid", "Logistic sigmoid"});
            this.cmbCurve.Location = new Point(130, 39);
            this.cmbCurve.Name = "cmbCurve";
            this.cmbCurve.Size = new Size(200, 21);
            // 
            // ucFade
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudDuration);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbCurve);
            this.Name = "ucFade";
            this.Size = new Size(340, 72);
            ((System.ComponentModel.ISupportInitialize)(this.nudDuration)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        public NumericUpDown nudDuration;
        private Label label2;
        public ComboBox cmbCurve;
    }
}
