namespace MP3JoinerExpert
{
    partial class frmProfile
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
            this.lblProfileName = new System.Windows.Forms.Label();
            this.txtProfileName = new System.Windows.Forms.TextBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.lblExtension = new System.Windows.Forms.Label();
            this.cmbExtension = new System.Windows.Forms.ComboBox();
            this.lblParameters = new System.Windows.Forms.Label();
            this.txtParameters = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProfileName
            // 
            this.lblProfileName.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblProfileName.Location = new System.Drawing.Point(12, 15);
            this.lblProfileName.Name = "lblProfileName";
            this.lblProfileName.Size = new System.Drawing.Size(115, 20);
            this.lblProfileName.Text = "Profile Name :";
            // 
            // txtProfileName
            // 
            this.txtProfileName.Location = new System.Drawing.Point(130, 12);
            this.txtProfileName.Name = "txtProfileName";
            this.txtProfileName.Size = new System.Drawing.Size(318, 20);
            // 
            // lblLabel
            // 
            this.lblLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblLabel.Location = new System.Drawing.Point(12, 45);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(115, 20);
            this.lblLabel.Text = "Label :";
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(130, 42);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(318, 20);
            // 
            // lblCategory
            // 
            this.lblCategory.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblCategory.Location = new System.Drawing.Point(12, 75);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(115, 20);
            this.lblCategory.Text = "Category :";
            // 
            // cmbCategory
            // 
            this.cmbCategory.Location = new System.Drawing.Point(130, 72);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(318, 21);
            // 
            // lblExtension
            // 
            this.lblExtension.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblExtension.Location = new System.Drawing.Point(12, 105);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Size = new System.Drawing.Size(115, 20);
            this.lblExtension.Text = "File Extension :";
            // 
            // cmbExtension
            // 
            this.cmbExtension.Location = new System.Drawing.Point(130, 102);
            this.cmbExtension.Name = "cmbExtension";
            this.cmbExtension.Size = new System.Drawing.Size(120, 21);
            // 
            // lblParameters
            // 
            this.lblParameters.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblParameters.Location = new System.Drawing.Point(12, 135);
            this.lblParameters.Name = "lblParameters";
            this.lblParameters.Size = new System.Drawing.Size(436, 20);
            this.lblParameters.Text = "FFmpeg Parameters (for example -c:a libmp3lame -b:a 192k) :";
            // 
            // txtParameters
            // 
            this.txtParameters.Location = new System.Drawing.Point(12, 158);
            this.txtParameters.Multiline = true;
            this.txtParameters.Name = "txtParameters";
            this.txtParameters.Size = new System.Drawing.Size(436, 110);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::MP3JoinerExpert.Properties.Resources.check;
            this.btnOK.Location = new System.Drawing.Point(246, 280);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(98, 32);
            this.btnOK.Text = "OK";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::MP3JoinerExpert.Properties.Resources.exit;
            this.btnCancel.Location = new System.Drawing.Point(350, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 32);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmProfile
            // 
            this.ClientSize = new System.Drawing.Size(460, 324);
            this.Controls.Add(this.lblProfileName);
            this.Controls.Add(this.txtProfileName);
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.txtLabel);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.cmbCategory);
            this.Controls.Add(this.lblExtension);
            this.Controls.Add(this.cmbExtension);
            this.Controls.Add(this.lblParameters);
            this.Controls.Add(this.txtParameters);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProfile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblProfileName;
        public System.Windows.Forms.TextBox txtProfileName;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.Label lblCategory;
        public System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Label lblExtension;
        private System.Windows.Forms.ComboBox cmbExtension;
        private System.Windows.Forms.Label lblParameters;
        private System.Windows.Forms.TextBox txtParameters;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
