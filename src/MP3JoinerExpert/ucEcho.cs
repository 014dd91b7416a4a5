/*
 * Provides the settings panel for an echo effect: two gain spinners and two growing lists of
 * spinners, one for delays and one for decays. The add buttons each append a new spinner with its
 * own range and default, and the remove buttons drop the newest one. On load each list gets one
 * spinner, so neither list starts empty. The gain spinners and both flow panels are public, and
 * the static Instance field points at the last panel built, so other code can read the chosen
 * values from there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace MP3JoinerExpert
{
    public class ucEcho : System.Windows.Forms.UserControl
    {
        #region "Constructors"
        public ucEcho()
        {
            InitializeComponent();
            // Each new ucEcho overwrites this static field, so Instance always refers to the most
            // recently constructed panel.
            Instance = this;
        }
        public static ucEcho Instance = null;
        #endregion
        #region "Events"
        /// <summary>
        /// Each delay entry allows 0 to 90000 with one decimal place and starts at 1000. The flow
        /// break after it puts every entry on its own row.
        /// </summary>
        private void btnAddDelay_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.NumericUpDown nud = new System.Windows.Forms.NumericUpDown();
            nud.DecimalPlaces = 1;
            nud.Minimum = 0;
            nud.Maximum = 90000.0M;
            nud.Value = 1000;
            this.fplDelays.Controls.Add(nud);
            this.fplDelays.SetFlowBreak(nud, true);
        }

        private void btnRemoveDelay_Click(object sender, System.EventArgs e) 
        {
            // The Count > 1 guard means the last remaining delay entry can never be removed. When
            // there are more, the newest entry (the last in Controls) goes first.
            if (this.fplDelays.Controls.Count > 1)
            {
                this.fplDelays.Controls.Remove(this.fplDelays.Controls[this.fplDelays.Controls.Count - 1]);
            }
        }

        private void btnAddDecay_Click(object sender, System.EventArgs e) 
        {
            // Decay entries allow 0 to 1 with one decimal place and start at 0.5. The flow break
            // stacks them one per row.
            System.Windows.Forms.NumericUpDown nud = new System.Windows.Forms.NumericUpDown();
            nud.DecimalPlaces = 1;
            nud.Minimum = 0;
            nud.Maximum = 1;
            nud.Value = new decimal(0.5);
            this.fplDecays.Controls.Add(nud);
            this.fplDecays.SetFlowBreak(nud, true);
        }

        private void btnRemoveDecay_Click(object sender, System.EventArgs e) 
        {
            if (this.fplDecays.Controls.Count > 1)
            {
                this.fplDecays.Controls.Remove(this.fplDecays.Controls[this.fplDecays.Controls.Count - 1]);
            }
        }

        /// <summary>
        /// This adds one default entry to each list at load. Together with the Count &gt; 1 guards,
        /// that keeps each list at one entry or more from then on.
        /// </summary>
        private void ucEcho_Load(object sender, System.EventArgs e) 
        {
            this.btnAddDecay_Click(null, null);
            this.btnAddDelay_Click(null, null);
        }
        #endregion
        #region  Windows Form Designer generated code

        //UserControl overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Both gain spinners are public and are set by the designer to a range of 0 to 1 with two
        /// decimals. Input gain starts at 0.6 and output gain at 0.3.
        /// </summary>
        public System.Windows.Forms.NumericUpDown nudInputGain;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown nudOutputGain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnAddDelay;
        private System.Windows.Forms.Button btnRemoveDelay;
        /// <summary>
        /// Its Controls hold the delay spinners added by btnAddDelay_Click, in the order they were
        /// added.
        /// </summary>
        public System.Windows.Forms.FlowLayoutPanel fplDelays;
        private System.Windows.Forms.Button btnRemoveDecay;
        private System.Windows.Forms.Button btnAddDecay;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.FlowLayoutPanel fplDecays;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEcho));
            this.label2 = new System.Windows.Forms.Label();
            this.nudInputGain = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.nudOutputGain = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fplDelays = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddDelay = new System.Windows.Forms.Button();
            this.btnRemoveDelay = new System.Windows.Forms.Button();
            this.btnRemoveDecay = new System.Windows.Forms.Button();
            this.btnAddDecay = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.fplDecays = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.nudInputGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOutputGain)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            //
            //Label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            //
            //nudInputGain
            //
            this.nudInputGain.DecimalPlaces = 2;
            resources.ApplyResources(this.nudInputGain, "nudInputGain");
            this.nudInputGain.Maximum = new decimal(new int[] {
		1,
		0,
		0,
		0});
            this.nudInputGain.Name = "nudInputGain";
            this.nudInputGain.Value = new decimal(new int[] {
		6,
		0,
		0,
		65536});
            //
            //label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            //
            //nudOutputGain
            //
            this.nudOutputGain.DecimalPlaces = 2;
            resources.ApplyResources(this.nudOutputGain, "nudOutputGain");
            this.nudOutputGain.Maximum = new decimal(new int[] {
		1,
		0,
		0,
		0});
            this.nudOutputGain.Name = "nudOutputGain";
            this.nudOutputGain.Value = new decimal(new int[] {
		3,
		0,
		0,
		65536});
            //
            //GroupBox1
            //
            this.groupBox1.Controls.Add(this.fplDelays);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            //
            //fplDelays
            //
            resources.ApplyResources(this.fplDelays, "fplDelays");
            this.fplDelays.Name = "fplDelays";
            //
            //btnAddDelay
            //
            resources.ApplyResources(this.btnAddDelay, "btnAddDelay");
            this.btnAddDelay.Image = global::MP3JoinerExpert.Properties.Resources.add;
            this.btnAddDelay.Name = "btnAddDelay";
            this.btnAddDelay.UseVisualStyleBackColor = true;
            this.btnAddDelay.Click += new System.EventHandler(this.btnAddDelay_Click);
            //
            //btnRemoveDelay
            //
            resources.ApplyResources(this.btnRemoveDelay, "btnRemoveDelay");
            this.btnRemoveDelay.Image = global::MP3JoinerExpert.Properties.Resources.delete;
            this.btnRemoveDelay.Name = "btnRemoveDelay";
            this.btnRemoveDelay.UseVisualStyleBackColor = true;
            this.btnRemoveDelay.Click += new System.EventHandler(this.btnRemoveDelay_Click);
            //
            //btnRemoveDecay
            //
            resources.ApplyResources(this.btnRemoveDecay, "btnRemoveDecay");
            this.btnRemoveDecay.Image = global::MP3JoinerExpert.Properties.Resources.delete;
            this.btnRemoveDecay.Name = "btnRemoveDecay";
            this.btnRemoveDecay.UseVisualStyleBackColor = true;
            this.btnRemoveDecay.Click += new System.EventHandler(this.btnRemoveDecay_Click);
            //
            //btnAddDecay
            //
            resources.ApplyResources(this.btnAddDecay, "btnAddDecay");
            this.btnAddDecay.Image = global::MP3JoinerExpert.Properties.Resources.add;
            this.btnAddDecay.Name = "btnAddDecay";
            this.btnAddDecay.UseVisualStyleBackColor = true;
            this.btnAddDecay.Click += new System.EventHandler(this.btnAddDecay_Click);
            //
            //GroupBox2
            //
            this.groupBox2.Controls.Add(this.fplDecays);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            //
            //fplDecays
            //
            resources.ApplyResources(this.fplDecays, "fplDecays");
            this.fplDecays.Name = "fplDecays";
            //
            //ucEcho
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnRemoveDecay);
            this.Controls.Add(this.btnAddDecay);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnRemoveDelay);
            this.Controls.Add(this.btnAddDelay);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudOutputGain);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudInputGain);
            resources.ApplyResources(this, "$this");
            this.Name = "ucEcho";
            this.Load += new System.EventHandler(this.ucEcho_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudInputGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOutputGain)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

#endregion
    }

}
