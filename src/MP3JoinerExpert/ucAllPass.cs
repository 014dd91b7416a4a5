/*
 * Edits the frequency, width and width unit shared by several biquad filter editors; derived
 * editors run this constructor first, then change the defaults or add fields below these rows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// Frequency and width of one of ffmpeg's biquad filters. The all-pass and band-reject
    /// editors are this panel; the bass, band-pass and highpass editors add their own field to it.
    /// The defaults are those of ffmpeg's allpass filter.
    /// </summary>
    public class ucAllPass : UserControl
    {
        public ucAllPass()
        {
            InitializeComponent();
            // Selecting Q-factor makes the default width of 0.707 a Q value and keeps
            // SelectedIndex in the 0-3 range that GetWidthType indexes by.
            cmbWidthType.SelectedIndex = 1;
        }

        /// <summary>
        /// ffmpeg's width_type name of the chosen item: Hz, Q-factor, octave or slope.
        /// </summary>
        public string GetWidthType()
        {
            return new string[] { "h", "q", "o", "s" }[cmbWidthType.SelectedIndex];
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.nudFrequency = new NumericUpDown();
            this.label2 = new Label();
            this.nudWidth = new NumericUpDown();
            this.cmbWidthType = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 14);
            this.label1.Name = "label1";
            this.label1.Text = "Frequency (Hz):";
            // 
            // nudFrequency
            // 
            this.nudFrequency.Location = new Point(130, 12);
            this.nudFrequency.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.nudFrequency.Name = "nudFrequency";
            this.nudFrequency.Size = new Size(90, 20);
            this.nudFrequency.Value = new decimal(new int[] { 3000, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Width:";
            // 
            // nudWidth
            // 
            this.nudWidth.DecimalPlaces = 3;
            this.nudWidth.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudWidth.Location = new Point(130, 40);
            this.nudWidth.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new Size(90, 20);
            this.nudWidth.Value = new decimal(new int[] { 707, 0, 0, 196608 });
            // 
            // cmbWidthType
            // 
            this.cmbWidthType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWidthType.Items.AddRange(new object[] { "Hz", "Q-Factor", "Octave", "Slope" });
            this.cmbWidthType.Location = new Point(226, 39);
            this.cmbWidthType.Name = "cmbWidthType";
            this.cmbWidthType.Size = new Size(100, 21);
            // 
            // ucAllPass
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudFrequency);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudWidth);
            this.Controls.Add(this.cmbWidthType);
            this.Name = "ucAllPass";
            this.Size = new Size(340, 100);
            ((System.ComponentModel.ISupportInitialize)(this.nudFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        public NumericUpDown nudFrequency;
        private Label label2;
        public NumericUpDown nudWidth;
        public ComboBox cmbWidthType;
    }
}
