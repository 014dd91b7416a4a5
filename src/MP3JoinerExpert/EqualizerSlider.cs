using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// One band of the equalizer, or its preamp: a vertical gain slider with the gain above it and
    /// the frequency below it. Slider positions run 0..gainWidth, with 0 dB at zeroGainPos.
    /// </summary>
    public class EqualizerSlider : UserControl
    {
        /// <summary>
        /// The band's frequency; -1 marks the preamp.
        /// </summary>
        public int Hz { get; private set; } = -1;
        private int zeroGainPos;

        public EqualizerSlider(int hz, int gainWidth, int zeroGainPos)
            : this(gainWidth, zeroGainPos, hz < 1000 ? hz.ToString() : (hz / 1000m).ToString("0.#", CultureInfo.InvariantCulture) + "K", hz + " Hz")
        {
            Hz = hz;
        }

        public EqualizerSlider(int gainWidth, int zeroGainPos, string caption, string tooltip)
        {
            InitializeComponent();
            this.zeroGainPos = zeroGainPos;
            tbGain.Maximum = gainWidth;
            tbGain.Value = zeroGainPos;
            lblHz.Text = caption;
            toolTip1.SetToolTip(tbGain, tooltip);
            tbGain_Scroll(null, null);
        }

        /// <summary>
        /// The gain in dB, the slider's distance from the zero position. On an equalizer the
        /// owner's zero position counts, since the owner's gain range can change.
        /// </summary>
        public int GainValue
        {
            get { return tbGain.Value - ZeroPos; }
            set
            {
                // A gain beyond the slider's range is set to the range's end.
                tbGain.Value = Math.Max(tbGain.Minimum, Math.Min(tbGain.Maximum, value + ZeroPos));
                tbGain_Scroll(null, null);
            }
        }

        private int ZeroPos
        {
            get
            {
                ucEqualizer owner = Parent as ucEqualizer;
                return owner != null ? owner.ZeroGainPos : zeroGainPos;
            }
        }

        public void tbGain_Scroll(object sender, EventArgs e)
        {
            lblGain.Text = GainValue + " dB";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblGain = new Label();
            this.tbGain = new TrackBar();
            this.lblHz = new Label();
            this.toolTip1 = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tbGain)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGain
            // 
            this.lblGain.Location = new Point(0, 0);
            this.lblGain.Name = "lblGain";
            this.lblGain.Size = new Size(46, 14);
            this.lblGain.TextAlign = ContentAlignment.TopCenter;
            // 
            // tbGain
            // 
            this.tbGain.Location = new Point(0, 16);
            this.tbGain.Name = "tbGain";
            this.tbGain.Orientation = Orientation.Vertical;
            this.tbGain.Size = new Size(46, 130);
            this.tbGain.TickFrequency = 3;
            this.tbGain.TickStyle = TickStyle.Both;
            this.tbGain.Scroll += new EventHandler(this.tbGain_Scroll);
            // 
            // lblHz
            // 
            this.lblHz.Location = new Point(0, 148);
            this.lblHz.Name = "lblHz";
            this.lblHz.Size = new Size(46, 14);
            this.lblHz.TextAlign = ContentAlignment.TopCenter;
            // 
            // EqualizerSlider
            // 
            this.Controls.Add(this.lblGain);
            this.Controls.Add(this.tbGain);
            this.Controls.Add(this.lblHz);
            this.Name = "EqualizerSlider";
            this.Size = new Size(46, 164);
            ((System.ComponentModel.ISupportInitialize)(this.tbGain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Label lblGain;
        public TrackBar tbGain;
        private Label lblHz;
        private ToolTip toolTip1;
    }
}
