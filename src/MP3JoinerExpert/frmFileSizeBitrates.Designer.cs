namespace MP3JoinerExpert
{
    partial class frmFileSizeBitrates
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
            this.lblSize = new System.Windows.Forms.Label();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.lblDurationValue = new System.Windows.Forms.Label();
            this.lblBitrate = new System.Windows.Forms.Label();
            this.lblBitrateValue = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSize
            // 
            this.lblSize.BackColor = System.Drawing.Color.Transparent;
            this.lblSize.Location = new System.Drawing.Point(12, 15);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(160, 20);
            this.lblSize.Text = "Output file size:";
            // 
            // nudSize
            // 
            this.nudSize.Location = new System.Drawing.Point(176, 12);
            this.nudSize.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.nudSize.Name = "nudSize";
            this.nudSize.Size = new System.Drawing.Size(120, 22);
            this.nudSize.ThousandsSeparator = true;
            this.nudSize.ValueChanged += new System.EventHandler(this.Size_Changed);
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Items.AddRange(new object[] {
            "Bytes",
            "KB",
            "MB"});
            this.cmbUnit.Location = new System.Drawing.Point(302, 12);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(66, 22);
            this.cmbUnit.SelectedIndexChanged += new System.EventHandler(this.Size_Changed);
            // 
            // lblDuration
            // 
            this.lblDuration.BackColor = System.Drawing.Color.Transparent;
            this.lblDuration.Location = new System.Drawing.Point(12, 48);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(160, 20);
            this.lblDuration.Text = "Total length of the list:";
            // 
            // lblDurationValue
            // 
            this.lblDurationValue.BackColor = System.Drawing.Color.Transparent;
            this.lblDurationValue.Location = new System.Drawing.Point(176, 48);
            this.lblDurationValue.Name = "lblDurationValue";
            this.lblDurationValue.Size = new System.Drawing.Size(192, 20);
            // 
            // lblBitrate
            // 
            this.lblBitrate.BackColor = System.Drawing.Color.Transparent;
            this.lblBitrate.Location = new System.Drawing.Point(12, 78);
            this.lblBitrate.Name = "lblBitrate";
            this.lblBitrate.Size = new System.Drawing.Size(160, 20);
            this.lblBitrate.Text = "Audio bitrate:";
            // 
            // lblBitrateValue
            // 
            this.lblBitrateValue.BackColor = System.Drawing.Color.Transparent;
            this.lblBitrateValue.Location = new System.Drawing.Point(176, 78);
            this.lblBitrateValue.Name = "lblBitrateValue";
            this.lblBitrateValue.Size = new System.Drawing.Size(192, 20);
            this.lblBitrateValue.Text = "-";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(192, 128);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 28);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(283, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 28);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmFileSizeBitrates
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 168);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.nudSize);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.lblDuration);
            this.Controls.Add(this.lblDurationValue);
            this.Controls.Add(this.lblBitrate);
            this.Controls.Add(this.lblBitrateValue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileSizeBitrates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bitrate for a File Size";
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.NumericUpDown nudSize;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.Label lblDurationValue;
        private System.Windows.Forms.Label lblBitrate;
        private System.Windows.Forms.Label lblBitrateValue;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
