namespace MP3JoinerExpert
{
    partial class frmOptions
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
            this.chkShowMsgOnSuccess = new System.Windows.Forms.CheckBox();
            this.lblEffectPreviewSeconds = new System.Windows.Forms.Label();
            this.nudEffectPreviewSeconds = new System.Windows.Forms.NumericUpDown();
            this.lblFFMpeg = new System.Windows.Forms.Label();
            this.cmbFFMpeg = new System.Windows.Forms.ComboBox();
            this.lblTempPath = new System.Windows.Forms.Label();
            this.txtTempPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudEffectPreviewSeconds)).BeginInit();
            this.SuspendLayout();
            // 
            // chkShowMsgOnSuccess
            // 
            this.chkShowMsgOnSuccess.BackColor = System.Drawing.Color.Transparent;
            this.chkShowMsgOnSuccess.Location = new System.Drawing.Point(12, 12);
            this.chkShowMsgOnSuccess.Name = "chkShowMsgOnSuccess";
            this.chkShowMsgOnSuccess.Size = new System.Drawing.Size(396, 24);
            this.chkShowMsgOnSuccess.Text = "Show a message when a join completes successfully";
            this.chkShowMsgOnSuccess.UseVisualStyleBackColor = false;
            // 
            // lblEffectPreviewSeconds
            // 
            this.lblEffectPreviewSeconds.BackColor = System.Drawing.Color.Transparent;
            this.lblEffectPreviewSeconds.Location = new System.Drawing.Point(12, 48);
            this.lblEffectPreviewSeconds.Name = "lblEffectPreviewSeconds";
            this.lblEffectPreviewSeconds.Size = new System.Drawing.Size(232, 20);
            this.lblEffectPreviewSeconds.Text = "Effect preview length (seconds):";
            // 
            // nudEffectPreviewSeconds
            // 
            this.nudEffectPreviewSeconds.Location = new System.Drawing.Point(250, 46);
            this.nudEffectPreviewSeconds.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nudEffectPreviewSeconds.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudEffectPreviewSeconds.Name = "nudEffectPreviewSeconds";
            this.nudEffectPreviewSeconds.Size = new System.Drawing.Size(80, 22);
            this.nudEffectPreviewSeconds.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblFFMpeg
            // 
            this.lblFFMpeg.BackColor = System.Drawing.Color.Transparent;
            this.lblFFMpeg.Location = new System.Drawing.Point(12, 80);
            this.lblFFMpeg.Name = "lblFFMpeg";
            this.lblFFMpeg.Size = new System.Drawing.Size(232, 20);
            this.lblFFMpeg.Text = "FFmpeg build:";
            // 
            // cmbFFMpeg
            // 
            this.cmbFFMpeg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFFMpeg.FormattingEnabled = true;
            this.cmbFFMpeg.Items.AddRange(new object[] {
            "Automatic",
            "64-bit",
            "32-bit"});
            this.cmbFFMpeg.Location = new System.Drawing.Point(250, 77);
            this.cmbFFMpeg.Name = "cmbFFMpeg";
            this.cmbFFMpeg.Size = new System.Drawing.Size(158, 22);
            // 
            // lblTempPath
            // 
            this.lblTempPath.BackColor = System.Drawing.Color.Transparent;
            this.lblTempPath.Location = new System.Drawing.Point(12, 112);
            this.lblTempPath.Name = "lblTempPath";
            this.lblTempPath.Size = new System.Drawing.Size(396, 20);
            this.lblTempPath.Text = "Folder for temporary files:";
            // 
            // txtTempPath
            // 
            this.txtTempPath.Location = new System.Drawing.Point(12, 134);
            this.txtTempPath.Name = "txtTempPath";
            this.txtTempPath.Size = new System.Drawing.Size(356, 22);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(374, 133);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(34, 24);
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(232, 172);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 28);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(323, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 28);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 212);
            this.Controls.Add(this.chkShowMsgOnSuccess);
            this.Controls.Add(this.lblEffectPreviewSeconds);
            this.Controls.Add(this.nudEffectPreviewSeconds);
            this.Controls.Add(this.lblFFMpeg);
            this.Controls.Add(this.cmbFFMpeg);
            this.Controls.Add(this.lblTempPath);
            this.Controls.Add(this.txtTempPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudEffectPreviewSeconds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox chkShowMsgOnSuccess;
        private System.Windows.Forms.Label lblEffectPreviewSeconds;
        private System.Windows.Forms.NumericUpDown nudEffectPreviewSeconds;
        private System.Windows.Forms.Label lblFFMpeg;
        private System.Windows.Forms.ComboBox cmbFFMpeg;
        private System.Windows.Forms.Label lblTempPath;
        private System.Windows.Forms.TextBox txtTempPath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
