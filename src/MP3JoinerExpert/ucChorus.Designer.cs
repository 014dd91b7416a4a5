namespace MP3JoinerExpert
{
	partial class ucChorus
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucChorus));
			this.btnRemoveDecay = new System.Windows.Forms.Button();
			this.btnAddDecay = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.fplDecays = new System.Windows.Forms.FlowLayoutPanel();
			this.btnRemoveDelay = new System.Windows.Forms.Button();
			this.btnAddDelay = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.fplDelays = new System.Windows.Forms.FlowLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.nudOutputGain = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.nudInputGain = new System.Windows.Forms.NumericUpDown();
			this.btnRemoveDepth = new System.Windows.Forms.Button();
			this.btnAddDepth = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.fplDepths = new System.Windows.Forms.FlowLayoutPanel();
			this.btnRemoveSpeeds = new System.Windows.Forms.Button();
			this.btnAddSpeeds = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.fplSpeeds = new System.Windows.Forms.FlowLayoutPanel();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOutputGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudInputGain)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnRemoveDecay
			// 
			resources.ApplyResources(this.btnRemoveDecay, "btnRemoveDecay");
			this.btnRemoveDecay.Image = global::MP3JoinerExpert.Properties.Resources.delete;
			this.btnRemoveDecay.Name = "btnRemoveDecay";
			this.btnRemoveDecay.UseVisualStyleBackColor = true;
			this.btnRemoveDecay.Click += new System.EventHandler(this.btnRemoveDecay_Click);
			// 
			// btnAddDecay
			// 
			resources.ApplyResources(this.btnAddDecay, "btnAddDecay");
			this.btnAddDecay.Image = global::MP3JoinerExpert.Properties.Resources.add;
			this.btnAddDecay.Name = "btnAddDecay";
			this.btnAddDecay.UseVisualStyleBackColor = true;
			this.btnAddDecay.Click += new System.EventHandler(this.btnAddDecay_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.fplDecays);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// fplDecays
			// 
			resources.ApplyResources(this.fplDecays, "fplDecays");
			this.fplDecays.Name = "fplDecays";
			// 
			// btnRemoveDelay
			// 
			resources.ApplyResources(this.btnRemoveDelay, "btnRemoveDelay");
			this.btnRemoveDelay.Image = global::MP3JoinerExpert.Properties.Resources.delete;
			this.btnRemoveDelay.Name = "btnRemoveDelay";
			this.btnRemoveDelay.UseVisualStyleBackColor = true;
			this.btnRemoveDelay.Click += new System.EventHandler(this.btnRemoveDelay_Click);
			// 
			// btnAddDelay
			// 
			resources.ApplyResources(this.btnAddDelay, "btnAddDelay");
			this.btnAddDelay.Image = global::MP3JoinerExpert.Properties.Resources.add;
			this.btnAddDelay.Name = "btnAddDelay";
			this.btnAddDelay.UseVisualStyleBackColor = true;
			this.btnAddDelay.Click += new System.EventHandler(this.btnAddDelay_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.fplDelays);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// fplDelays
			// 
			resources.ApplyResources(this.fplDelays, "fplDelays");
			this.fplDelays.Name = "fplDelays";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			// 
			// nudOutputGain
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
            4,
            0,
            0,
            65536});
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Name = "label2";
			// 
			// nudInputGain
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
            4,
            0,
            0,
            65536});
			// 
			// btnRemoveDepth
			// 
			resources.ApplyResources(this.btnRemoveDepth, "btnRemoveDepth");
			this.btnRemoveDepth.Image = global::MP3JoinerExpert.Properties.Resources.delete;
			this.btnRemoveDepth.Name = "btnRemoveDepth";
			this.btnRemoveDepth.UseVisualStyleBackColor = true;
			this.btnRemoveDepth.Click += new System.EventHandler(this.btnRemoveDepth_Click);
			// 
			// btnAddDepth
			// 
			resources.ApplyResources(this.btnAddDepth, "btnAddDepth");
			this.btnAddDepth.Image = global::MP3JoinerExpert.Properties.Resources.add;
			this.btnAddDepth.Name = "btnAddDepth";
			this.btnAddDepth.UseVisualStyleBackColor = true;
			this.btnAddDepth.Click += new System.EventHandler(this.btnAddDepth_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.fplDepths);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// fplDepths
			// 
			resources.ApplyResources(this.fplDepths, "fplDepths");
			this.fplDepths.Name = "fplDepths";
			// 
			// btnRemoveSpeeds
			// 
			resources.ApplyResources(this.btnRemoveSpeeds, "btnRemoveSpeeds");
			this.btnRemoveSpeeds.Image = global::MP3JoinerExpert.Properties.Resources.delete;
			this.btnRemoveSpeeds.Name = "btnRemoveSpeeds";
			this.btnRemoveSpeeds.UseVisualStyleBackColor = true;
			this.btnRemoveSpeeds.Click += new System.EventHandler(this.btnRemoveSpeeds_Click);
			// 
			// btnAddSpeeds
			// 
			resources.ApplyResources(this.btnAddSpeeds, "btnAddSpeeds");
			this.btnAddSpeeds.Image = global::MP3JoinerExpert.Properties.Resources.add;
			this.btnAddSpeeds.Name = "btnAddSpeeds";
			this.btnAddSpeeds.UseVisualStyleBackColor = true;
			this.btnAddSpeeds.Click += new System.EventHandler(this.btnAddSpeeds_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.fplSpeeds);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// fplSpeeds
			// 
			resources.ApplyResources(this.fplSpeeds, "fplSpeeds");
			this.fplSpeeds.Name = "fplSpeeds";
			// 
			// ucChorus
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.btnRemoveDepth);
			this.Controls.Add(this.btnAddDepth);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.btnRemoveSpeeds);
			this.Controls.Add(this.btnAddSpeeds);
			this.Controls.Add(this.groupBox4);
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
			this.Name = "ucChorus";
			this.Load += new System.EventHandler(this.ucChorus_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudOutputGain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudInputGain)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button btnRemoveDecay;
		private System.Windows.Forms.Button btnAddDecay;
		private System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.FlowLayoutPanel fplDecays;
		private System.Windows.Forms.Button btnRemoveDelay;
		private System.Windows.Forms.Button btnAddDelay;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.FlowLayoutPanel fplDelays;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.NumericUpDown nudOutputGain;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.NumericUpDown nudInputGain;
		private System.Windows.Forms.Button btnRemoveDepth;
		private System.Windows.Forms.Button btnAddDepth;
		private System.Windows.Forms.GroupBox groupBox3;
		public System.Windows.Forms.FlowLayoutPanel fplDepths;
		private System.Windows.Forms.Button btnRemoveSpeeds;
		private System.Windows.Forms.Button btnAddSpeeds;
		private System.Windows.Forms.GroupBox groupBox4;
		public System.Windows.Forms.FlowLayoutPanel fplSpeeds;
	}
}
