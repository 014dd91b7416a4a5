using System.Windows.Forms;

namespace MP3JoinerExpert
{
    partial class frmOutputFilepath
    {
        private void InitializeComponent()
        {
            this.lblOutputFilepath = new System.Windows.Forms.Label();
            this.txtOutputFilepath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblOutputFilepath.Location = new System.Drawing.Point(12, 12);
            this.lblOutputFilepath.Name = "lblOutputFilepath";
            this.lblOutputFilepath.Size = new System.Drawing.Size(456, 20);
            this.lblOutputFilepath.Text = "Output File (leave empty to be asked at each join):";
            this.txtOutputFilepath.Location = new System.Drawing.Point(12, 36);
            this.txtOutputFilepath.Name = "txtOutputFilepath";
            this.txtOutputFilepath.Size = new System.Drawing.Size(390, 23);
            this.btnBrowse.Location = new System.Drawing.Point(408, 34);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(60, 27);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.btnOK.Location = new System.Drawing.Point(282, 74);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(378, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 114);
            this.Controls.Add(this.lblOutputFilepath);
            this.Controls.Add(this.txtOutputFilepath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOutputFilepath";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Output File";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblOutputFilepath;
        private TextBox txtOutputFilepath;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnCancel;
    }
}
