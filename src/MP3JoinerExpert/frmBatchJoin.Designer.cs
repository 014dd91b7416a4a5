using System.Windows.Forms;

namespace MP3JoinerExpert
{
    partial class frmBatchJoin
    {
        private void InitializeComponent()
        {
            this.lblOutputFormat = new System.Windows.Forms.Label();
            this.dgBatch = new System.Windows.Forms.DataGridView();
            this.colJoinFiles = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOutputFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnOutputFormat = new System.Windows.Forms.Button();
            this.btnJoin = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgBatch)).BeginInit();
            this.SuspendLayout();
            this.lblOutputFormat.Location = new System.Drawing.Point(12, 12);
            this.lblOutputFormat.Name = "lblOutputFormat";
            this.lblOutputFormat.Size = new System.Drawing.Size(560, 20);
            this.dgBatch.AllowUserToAddRows = false;
            this.dgBatch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgBatch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colJoinFiles, this.colOutputFile });
            this.dgBatch.Location = new System.Drawing.Point(12, 36);
            this.dgBatch.Name = "dgBatch";
            this.dgBatch.Size = new System.Drawing.Size(760, 330);
            this.dgBatch.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.FitRows);
            this.colJoinFiles.CellTemplate = new CustomDataGridViewTextBoxCell();
            this.colJoinFiles.DataPropertyName = "joinvideos";
            this.colJoinFiles.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colJoinFiles.HeaderText = "Files to Join (one a line, Enter for a new line)";
            this.colJoinFiles.Name = "colJoinFiles";
            this.colJoinFiles.Width = 420;
            this.colOutputFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOutputFile.DataPropertyName = "outputfile";
            this.colOutputFile.HeaderText = "Output File";
            this.colOutputFile.Name = "colOutputFile";
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnAdd.Location = new System.Drawing.Point(12, 376);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 28);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnRemove.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnRemove.Location = new System.Drawing.Point(108, 376);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(90, 28);
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnClear.Location = new System.Drawing.Point(204, 376);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 28);
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnOutputFormat.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnOutputFormat.Location = new System.Drawing.Point(300, 376);
            this.btnOutputFormat.Name = "btnOutputFormat";
            this.btnOutputFormat.Size = new System.Drawing.Size(120, 28);
            this.btnOutputFormat.Text = "Output Format";
            this.btnOutputFormat.Click += new System.EventHandler(this.btnOutputFormat_Click);
            this.btnJoin.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnJoin.Location = new System.Drawing.Point(586, 376);
            this.btnJoin.Name = "btnJoin";
            this.btnJoin.Size = new System.Drawing.Size(90, 28);
            this.btnJoin.Text = "Join";
            this.btnJoin.Click += new System.EventHandler(this.btnJoin_Click);
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(682, 376);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "Close";
            this.ClientSize = new System.Drawing.Size(784, 416);
            this.Controls.Add(this.lblOutputFormat);
            this.Controls.Add(this.dgBatch);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnOutputFormat);
            this.Controls.Add(this.btnJoin);
            this.Controls.Add(this.btnClose);
            this.Name = "frmBatchJoin";
            this.Shown += new System.EventHandler(this.FitRows);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Batch Join";
            ((System.ComponentModel.ISupportInitialize)(this.dgBatch)).EndInit();
            this.ResumeLayout(false);
        }

        private Label lblOutputFormat;
        internal DataGridView dgBatch;
        private DataGridViewTextBoxColumn colJoinFiles;
        private DataGridViewTextBoxColumn colOutputFile;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnClear;
        private Button btnOutputFormat;
        internal Button btnJoin;
        private Button btnClose;
    }
}
