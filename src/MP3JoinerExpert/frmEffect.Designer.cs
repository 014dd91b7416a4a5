namespace MP3JoinerExpert
{
    partial class frmEffect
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEffect));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.txtEffectArgs = new System.Windows.Forms.RichTextBox();
            this.pgPreview = new System.Windows.Forms.ProgressBar();
            this.btnInfo = new System.Windows.Forms.Button();
            this.lblTime = new System.Windows.Forms.Label();
            this.grpEffect = new System.Windows.Forms.GroupBox();
            this.fplEffect = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblEffectTxt = new System.Windows.Forms.Label();
            this.detailsShowHide = new DetailsShowHideControl();
            this.lstEffect = new System.Windows.Forms.CheckedListBox();
            this.grpEffect.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // txtEffectArgs
            // 
            resources.ApplyResources(this.txtEffectArgs, "txtEffectArgs");
            this.txtEffectArgs.Name = "txtEffectArgs";
            // 
            // pgPreview
            // 
            resources.ApplyResources(this.pgPreview, "pgPreview");
            this.pgPreview.Name = "pgPreview";
            // 
            // btnInfo
            // 
            resources.ApplyResources(this.btnInfo, "btnInfo");
            this.btnInfo.Image = global::MP3JoinerExpert.Properties.Resources.information;
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.Name = "lblTime";
            // 
            // grpEffect
            // 
            resources.ApplyResources(this.grpEffect, "grpEffect");
            this.grpEffect.BackColor = System.Drawing.Color.Transparent;
            this.grpEffect.Controls.Add(this.fplEffect);
            this.grpEffect.Name = "grpEffect";
            this.grpEffect.TabStop = false;
            // 
            // fplEffect
            // 
            resources.ApplyResources(this.fplEffect, "fplEffect");
            this.fplEffect.Name = "fplEffect";
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Image = global::MP3JoinerExpert.Properties.Resources.media_play_green;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Image = global::MP3JoinerExpert.Properties.Resources.check;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::MP3JoinerExpert.Properties.Resources.exit;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblEffectTxt
            // 
            resources.ApplyResources(this.lblEffectTxt, "lblEffectTxt");
            this.lblEffectTxt.BackColor = System.Drawing.Color.Transparent;
            this.lblEffectTxt.Name = "lblEffectTxt";
            // 
            // detailsShowHide
            // 
            resources.ApplyResources(this.detailsShowHide, "detailsShowHide");
            this.detailsShowHide.BackColor = System.Drawing.Color.Transparent;
            this.detailsShowHide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.detailsShowHide.Name = "detailsShowHide";
            this.detailsShowHide.ShowDetails += new System.EventHandler(this.btnDetailsVisible_Click);
            this.detailsShowHide.HideDetails += new System.EventHandler(this.btnDetailsHide_Click);
            // 
            // lstEffect
            // 
            resources.ApplyResources(this.lstEffect, "lstEffect");
            this.lstEffect.FormattingEnabled = true;
            this.lstEffect.Name = "lstEffect";
            this.lstEffect.SelectedIndexChanged += new System.EventHandler(this.lstEffect_SelectedIndexChanged);
            // 
            // frmEffect
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lstEffect);
            this.Controls.Add(this.lblEffectTxt);
            this.Controls.Add(this.txtEffectArgs);
            this.Controls.Add(this.pgPreview);
            this.Controls.Add(this.detailsShowHide);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.grpEffect);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmEffect";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEffect_FormClosed);
            this.Load += new System.EventHandler(this.frmEffect_Load);
            this.grpEffect.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.GroupBox grpEffect;
        private System.Windows.Forms.FlowLayoutPanel fplEffect;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ProgressBar pgPreview;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Button btnInfo;
        private DetailsShowHideControl detailsShowHide;
        private System.Windows.Forms.RichTextBox txtEffectArgs;
        private System.Windows.Forms.Label lblEffectTxt;
        private System.Windows.Forms.CheckedListBox lstEffect;
    }
}
