/*
 * Holds phaser settings; GetModulationType turns the list choice into ffmpeg's one-letter type.
 * Ranges and starts: input gain 0-1 at 0.4, output gain 0 to 1e9 at 0.74, delay 0-5 ms at 3, decay
 * 0-0.99 at 0.4, speed 0.1-2 Hz at 0.5. All but delay step by 0.1.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// The phaser editor, in the ranges and defaults of ffmpeg's aphaser filter.
    /// </summary>
    public class ucPhaser : UserControl
    {
        public static ucPhaser Instance = null;

        public ucPhaser()
        {
            InitializeComponent();
            cmbType.SelectedIndex = 0;
            Instance = this;
        }

        /// <summary>
        /// ffmpeg's modulation type: t (triangular) or s (sinusoidal).
        /// </summary>
        public string GetModulationType()
        {
            // Index 0, Triangular, gives t; any other index gives s.
            return cmbType.SelectedIndex == 0 ? "t" : "s";
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.nudInputGain = new NumericUpDown();
            this.label2 = new Label();
            this.nudOutputGain = new NumericUpDown();
            this.label3 = new Label();
            this.nudDelay = new NumericUpDown();
            this.label4 = new Label();
            this.nudDecay = new NumericUpDown();
            this.label5 = new Label();
            this.nudSpeed = new NumericUpDown();
            this.label6 = new Label();
            this.cmbType = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudInputGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOutputGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 14);
            this.label1.Name = "label1";
            this.label1.Text = "Input gain:";
            // 
            // nudInputGain
            // 
            this.nudInputGain.DecimalPlaces = 2;
            this.nudInputGain.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudInputGain.Location = new Point(110, 12);
            this.nudInputGain.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudInputGain.Name = "nudInputGain";
            this.nudInputGain.Size = new Size(80, 20);
            this.nudInputGain.Value = new decimal(new int[] { 4, 0, 0, 65536 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Output gain:";
            // 
            // nudOutputGain
            // 
            this.nudOutputGain.DecimalPlaces = 2;
            this.nudOutputGain.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudOutputGain.Location = new Point(110, 40);
            this.nudOutputGain.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.nudOutputGain.Name = "nudOutputGain";
            this.nudOutputGain.Size = new Size(80, 20);
            this.nudOutputGain.Value = new decimal(new int[] { 74, 0, 0, 131072 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 70);
            this.label3.Name = "label3";
            this.label3.Text = "Delay (ms):";
            // 
            // nudDelay
            // 
            this.nudDelay.DecimalPlaces = 2;
            this.nudDelay.Location = new Point(110, 68);
            this.nudDelay.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudDelay.Name = "nudDelay";
            this.nudDelay.Size = new Size(80, 20);
            this.nudDelay.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(210, 14);
            this.label4.Name = "label4";
            this.label4.Text = "Decay:";
            // 
            // nudDecay
            // 
            this.nudDecay.DecimalPlaces = 2;
            this.nudDecay.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudDecay.Location = new Point(310, 12);
            this.nudDecay.Maximum = new decimal(new int[] { 99, 0, 0, 131072 });
            this.nudDecay.Name = "nudDecay";
            this.nudDecay.Size = new Size(80, 20);
            this.nudDecay.Value = new decimal(new int[] { 4, 0, 0, 65536 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(210, 42);
            this.label5.Name = "label5";
            this.label5.Text = "Speed (Hz):";
            // 
            // nudSpeed
            // 
            this.nudSpeed.DecimalPlaces = 2;
            this.nudSpeed.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudSpeed.Location = new Point(310, 40);
            this.nudSpeed.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.nudSpeed.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudSpeed.Name = "nudSpeed";
            this.nudSpeed.Size = new Size(80, 20);
            this.nudSpeed.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(210, 70);
            this.label6.Name = "label6";
            this.label6.Text = "Modulation:";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] { "Triangular", "Sinusoidal" });
            this.cmbType.Location = new Point(310, 67);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(90, 21);
            // 
            // ucPhaser
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudInputGain);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudOutputGain);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudDelay);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudDecay);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nudSpeed);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbType);
            this.Name = "ucPhaser";
            this.Size = new Size(410, 100);
            ((System.ComponentModel.ISupportInitialize)(this.nudInputGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOutputGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        public NumericUpDown nudInputGain;
        private Label label2;
        public NumericUpDown nudOutputGain;
        private Label label3;
        public NumericUpDown nudDelay;
        private Label label4;
        public NumericUpDown nudDecay;
        private Label label5;
        public NumericUpDown nudSpeed;
        private Label label6;
        public ComboBox cmbType;
    }
}
