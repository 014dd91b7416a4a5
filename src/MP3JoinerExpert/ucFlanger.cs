/*
 * Holds flanger settings; the Get methods turn the two lists into ffmpeg's option words. Ranges
 * and starts: delay 0-30 ms at 0, depth 0-10 ms at 2, regeneration -95 to 95 % at 0, width 0-100 %
 * at 71, speed 0.1-10 Hz at 0.5, phase 0-100 % at 25.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// The flanger editor, in the ranges and defaults of ffmpeg's flanger filter.
    /// </summary>
    public class ucFlanger : UserControl
    {
        public static ucFlanger Instance = null;

        public ucFlanger()
        {
            InitializeComponent();
            // Starting on the first items makes GetShape and GetInterpolation give sinusoidal and
            // linear.
            cmbShape.SelectedIndex = 0;
            cmbInterpolation.SelectedIndex = 0;
            Instance = this;
        }

        /// <summary>
        /// ffmpeg's swept wave shape: sinusoidal or triangular.
        /// </summary>
        public string GetShape()
        {
            // Any index but 0, -1 included, yields triangular; GetInterpolation likewise yields
            // quadratic.
            return cmbShape.SelectedIndex == 0 ? "sinusoidal" : "triangular";
        }

        /// <summary>
        /// ffmpeg's delay-line interpolation: linear or quadratic.
        /// </summary>
        public string GetInterpolation()
        {
            return cmbInterpolation.SelectedIndex == 0 ? "linear" : "quadratic";
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.nudDelay = new NumericUpDown();
            this.label2 = new Label();
            this.nudDepth = new NumericUpDown();
            this.label3 = new Label();
            this.nudRegen = new NumericUpDown();
            this.label4 = new Label();
            this.nudWidth = new NumericUpDown();
            this.label5 = new Label();
            this.nudSpeed = new NumericUpDown();
            this.label6 = new Label();
            this.nudPhase = new NumericUpDown();
            this.label7 = new Label();
            this.cmbShape = new ComboBox();
            this.label8 = new Label();
            this.cmbInterpolation = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPhase)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 14);
            this.label1.Name = "label1";
            this.label1.Text = "Delay (ms):";
            // 
            // nudDelay
            // 
            this.nudDelay.DecimalPlaces = 2;
            this.nudDelay.Location = new Point(118, 12);
            this.nudDelay.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudDelay.Name = "nudDelay";
            this.nudDelay.Size = new Size(80, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Depth (ms):";
            // 
            // nudDepth
            // 
            this.nudDepth.DecimalPlaces = 2;
            this.nudDepth.Location = new Point(118, 40);
            this.nudDepth.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudDepth.Name = "nudDepth";
            this.nudDepth.Size = new Size(80, 20);
            this.nudDepth.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 70);
            this.label3.Name = "label3";
            this.label3.Text = "Regeneration (%):";
            // 
            // nudRegen
            // 
            this.nudRegen.DecimalPlaces = 2;
            this.nudRegen.Location = new Point(118, 68);
            this.nudRegen.Maximum = new decimal(new int[] { 95, 0, 0, 0 });
            this.nudRegen.Minimum = new decimal(new int[] { 95, 0, 0, -2147483648 });
            this.nudRegen.Name = "nudRegen";
            this.nudRegen.Size = new Size(80, 20);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 98);
            this.label4.Name = "label4";
            this.label4.Text = "Width (%):";
            // 
            // nudWidth
            // 
            this.nudWidth.DecimalPlaces = 2;
            this.nudWidth.Location = new Point(118, 96);
            this.nudWidth.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new Size(80, 20);
            this.nudWidth.Value = new decimal(new int[] { 71, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(210, 14);
            this.label5.Name = "label5";
            this.label5.Text = "Speed (Hz):";
            // 
            // nudSpeed
            // 
            this.nudSpeed.DecimalPlaces = 2;
            this.nudSpeed.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudSpeed.Location = new Point(320, 12);
            this.nudSpeed.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudSpeed.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudSpeed.Name = "nudSpeed";
            this.nudSpeed.Size = new Size(80, 20);
            this.nudSpeed.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(210, 42);
            this.label6.Name = "label6";
            this.label6.Text = "Phase (%):";
            // 
            // nudPhase
            // 
            this.nudPhase.DecimalPlaces = 2;
            this.nudPhase.Location = new Point(320, 40);
            this.nudPhase.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudPhase.Name = "nudPhase";
            this.nudPhase.Size = new Size(80, 20);
            this.nudPhase.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(210, 70);
            this.label7.Name = "label7";
            this.label7.Text = "Shape:";
            // 
            // cmbShape
            // 
            this.cmbShape.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbShape.Items.AddRange(new object[] { "Sinusoidal", "Triangular" });
            this.cmbShape.Location = new Point(320, 67);
            this.cmbShape.Name = "cmbShape";
            this.cmbShape.Size = new Size(90, 21);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(210, 98);
            this.label8.Name = "label8";
            this.label8.Text = "Interpolation:";
            // 
            // cmbInterpolation
            // 
            this.cmbInterpolation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInterpolation.Items.AddRange(new object[] { "Linear", "Quadratic" });
            this.cmbInterpolation.Location = new Point(320, 95);
            this.cmbInterpolation.Name = "cmbInterpolation";
            this.cmbInterpolation.Size = new Size(90, 21);
            // 
            // ucFlanger
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudDelay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudDepth);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudRegen);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudWidth);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nudSpeed);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nudPhase);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbShape);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbInterpolation);
            this.Name = "ucFlanger";
            this.Size = new Size(410, 128);
            ((System.ComponentModel.ISupportInitialize)(this.nudDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPhase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        public NumericUpDown nudDelay;
        private Label label2;
        public NumericUpDown nudDepth;
        private Label label3;
        public NumericUpDown nudRegen;
        private Label label4;
        public NumericUpDown nudWidth;
        private Label label5;
        public NumericUpDown nudSpeed;
        private Label label6;
        public NumericUpDown nudPhase;
        private Label label7;
        public ComboBox cmbShape;
        private Label label8;
        public ComboBox cmbInterpolation;
    }
}
