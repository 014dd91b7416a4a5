namespace MP3JoinerExpert
{
    partial class frmMain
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
            this.dgFiles = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.bwConvert = new System.ComponentModel.BackgroundWorker();
            this.pnlDisplay = new System.Windows.Forms.Panel();
            this.trkPosition = new System.Windows.Forms.TrackBar();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.lblTime = new System.Windows.Forms.Label();
            this.btnForward = new System.Windows.Forms.Button();
            this.btnBackward = new System.Windows.Forms.Button();
            this.timProgress = new System.Windows.Forms.Timer(this.components);
            this.tsProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.dgMetadata = new System.Windows.Forms.DataGridView();
            this.pnlPlayer = new System.Windows.Forms.Panel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenPlaylist = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectNone = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSort = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSortDescending = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJoin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJoinAudios = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOutputFilepath = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSizeEncoderSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBatchJoin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddToBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.whenFinishedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbJoin = new System.Windows.Forms.ToolStripButton();
            this.tsbOpenPlaylist = new System.Windows.Forms.ToolStripButton();
            this.tsbEditList = new System.Windows.Forms.ToolStripButton();
            this.tsbBatchJoin = new System.Windows.Forms.ToolStripButton();
            this.tsbAddToBatch = new System.Windows.Forms.ToolStripButton();
            this.tsbOptions = new System.Windows.Forms.ToolStripButton();
            this.tsbEnterLicenseKey = new System.Windows.Forms.ToolStripButton();
            this.tsbBuyNow = new System.Windows.Forms.ToolStripButton();
            this.colFilename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBitrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSampleRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannels = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEncoder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.dgFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMetadata)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkPosition)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlPlayer.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuFile,
                this.mnuEdit,
                this.mnuJoin,
                this.mnuOptionsMenu,
                this.mnuHelp});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuOpenPlaylist,
                this.mnuImportCSV,
                this.mnuImportExcel,
                this.mnuEditList,
                this.mnuExportList,
                this.toolStripSeparator1,
                this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&File";
            // 
            // mnuOpenPlaylist
            // 
            this.mnuOpenPlaylist.Name = "mnuOpenPlaylist";
            this.mnuOpenPlaylist.Text = "Open Playlist...";
            this.mnuOpenPlaylist.Click += new System.EventHandler(this.mnuOpenPlaylist_Click);
            // 
            // mnuImportCSV
            // 
            this.mnuImportCSV.Name = "mnuImportCSV";
            this.mnuImportCSV.Text = "Import CSV...";
            this.mnuImportCSV.Click += new System.EventHandler(this.mnuImportCSV_Click);
            // 
            // mnuImportExcel
            // 
            this.mnuImportExcel.Name = "mnuImportExcel";
            this.mnuImportExcel.Text = "Import Excel...";
            this.mnuImportExcel.Click += new System.EventHandler(this.mnuImportExcel_Click);
            // 
            // mnuEditList
            // 
            this.mnuEditList.Name = "mnuEditList";
            this.mnuEditList.Text = "Edit List...";
            this.mnuEditList.Click += new System.EventHandler(this.mnuEditList_Click);
            // 
            // mnuExportList
            // 
            this.mnuExportList.Name = "mnuExportList";
            this.mnuExportList.Text = "Export List...";
            this.mnuExportList.Click += new System.EventHandler(this.mnuExportList_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuSelectAll,
                this.mnuSelectNone,
                this.mnuInvertSelection,
                this.mnuSort});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Text = "&Edit";
            // 
            // mnuSelectAll
            // 
            this.mnuSelectAll.Name = "mnuSelectAll";
            this.mnuSelectAll.Text = "Select All";
            this.mnuSelectAll.Click += new System.EventHandler(this.mnuSelectAll_Click);
            // 
            // mnuSelectNone
            // 
            this.mnuSelectNone.Name = "mnuSelectNone";
            this.mnuSelectNone.Text = "Select None";
            this.mnuSelectNone.Click += new System.EventHandler(this.mnuSelectNone_Click);
            // 
            // mnuInvertSelection
            // 
            this.mnuInvertSelection.Name = "mnuInvertSelection";
            this.mnuInvertSelection.Text = "Invert Selection";
            this.mnuInvertSelection.Click += new System.EventHandler(this.mnuInvertSelection_Click);
            // 
            // mnuSort
            // 
            this.mnuSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripSeparator2,
                this.mnuSortDescending});
            this.mnuSort.Name = "mnuSort";
            this.mnuSort.Text = "Sort";
            // 
            // mnuSortDescending
            // 
            this.mnuSortDescending.CheckOnClick = true;
            this.mnuSortDescending.Name = "mnuSortDescending";
            this.mnuSortDescending.Text = "Sort Descending";
            this.mnuSortDescending.Click += new System.EventHandler(this.mnuSortDescending_Click);
            // 
            // mnuJoin
            // 
            this.mnuJoin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuJoinAudios,
                this.mnuOutputFilepath,
                this.mnuFileSizeEncoderSettings,
                this.mnuBatchJoin,
                this.mnuAddToBatch,
                this.toolStripSeparator3,
                this.whenFinishedToolStripMenuItem});
            this.mnuJoin.Name = "mnuJoin";
            this.mnuJoin.Text = "&Join";
            // 
            // mnuJoinAudios
            // 
            this.mnuJoinAudios.Name = "mnuJoinAudios";
            this.mnuJoinAudios.Text = "Join Audio Files...";
            this.mnuJoinAudios.Click += new System.EventHandler(this.tsbJoinAudios_Click);
            // 
            // mnuOutputFilepath
            // 
            this.mnuOutputFilepath.Name = "mnuOutputFilepath";
            this.mnuOutputFilepath.Text = "Output File Path...";
            this.mnuOutputFilepath.Click += new System.EventHandler(this.mnuOutputFilepath_Click);
            // 
            // mnuFileSizeEncoderSettings
            // 
            this.mnuFileSizeEncoderSettings.Name = "mnuFileSizeEncoderSettings";
            this.mnuFileSizeEncoderSettings.Text = "File Size Encoder Settings...";
            this.mnuFileSizeEncoderSettings.Click += new System.EventHandler(this.mnuFileSizeEncoderSettings_Click);
            // 
            // mnuBatchJoin
            // 
            this.mnuBatchJoin.Name = "mnuBatchJoin";
            this.mnuBatchJoin.Text = "Batch Join...";
            this.mnuBatchJoin.Click += new System.EventHandler(this.mnuBatchJoin_Click);
            // 
            // mnuAddToBatch
            // 
            this.mnuAddToBatch.Name = "mnuAddToBatch";
            this.mnuAddToBatch.Text = "Add to Batch Join";
            this.mnuAddToBatch.Click += new System.EventHandler(this.mnuAddToBatch_Click);
            // 
            // whenFinishedToolStripMenuItem
            // 
            this.whenFinishedToolStripMenuItem.Name = "whenFinishedToolStripMenuItem";
            this.whenFinishedToolStripMenuItem.Text = "When Finished";
            // 
            // mnuOptionsMenu
            // 
            this.mnuOptionsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuOptions,
                this.mnuLanguage});
            this.mnuOptionsMenu.Name = "mnuOptionsMenu";
            this.mnuOptionsMenu.Text = "&Options";
            // 
            // mnuOptions
            // 
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Text = "Options...";
            this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // mnuLanguage
            // 
            this.mnuLanguage.Name = "mnuLanguage";
            this.mnuLanguage.Text = "Language";
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Text = "&Help";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Text = "About...";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // tsbJoin
            // 
            this.tsbJoin.Name = "tsbJoin";
            this.tsbJoin.Text = "Join";
            this.tsbJoin.Click += new System.EventHandler(this.tsbJoinAudios_Click);
            // 
            // tsbOpenPlaylist
            // 
            this.tsbOpenPlaylist.Name = "tsbOpenPlaylist";
            this.tsbOpenPlaylist.Text = "Open Playlist";
            this.tsbOpenPlaylist.Click += new System.EventHandler(this.mnuOpenPlaylist_Click);
            // 
            // tsbEditList
            // 
            this.tsbEditList.Name = "tsbEditList";
            this.tsbEditList.Text = "Edit List";
            this.tsbEditList.Click += new System.EventHandler(this.mnuEditList_Click);
            // 
            // tsbBatchJoin
            // 
            this.tsbBatchJoin.Name = "tsbBatchJoin";
            this.tsbBatchJoin.Text = "Batch Join";
            this.tsbBatchJoin.Click += new System.EventHandler(this.mnuBatchJoin_Click);
            // 
            // tsbAddToBatch
            // 
            this.tsbAddToBatch.Name = "tsbAddToBatch";
            this.tsbAddToBatch.Text = "Add to Batch";
            this.tsbAddToBatch.Click += new System.EventHandler(this.mnuAddToBatch_Click);
            // 
            // tsbOptions
            // 
            this.tsbOptions.Name = "tsbOptions";
            this.tsbOptions.Text = "Options";
            this.tsbOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // tsbEnterLicenseKey
            // 
            this.tsbEnterLicenseKey.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbEnterLicenseKey.Name = "tsbEnterLicenseKey";
            this.tsbEnterLicenseKey.Text = "Enter License Key";
            this.tsbEnterLicenseKey.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // tsbBuyNow
            // 
            this.tsbBuyNow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbBuyNow.Name = "tsbBuyNow";
            this.tsbBuyNow.Text = "Buy Now";
            this.tsbBuyNow.Click += new System.EventHandler(this.lnkPurchase_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsbJoin,
                this.toolStripSeparator4,
                this.tsbOpenPlaylist,
                this.tsbEditList,
                this.tsbBatchJoin,
                this.tsbAddToBatch,
                this.tsbOptions,
                this.tsbBuyNow,
                this.tsbEnterLicenseKey});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsProgress});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            // 
            // tsProgress
            // 
            this.tsProgress.Name = "tsProgress";
            this.tsProgress.Size = new System.Drawing.Size(200, 16);
            this.tsProgress.Visible = false;
            // 
            // dgFiles
            // 
            this.dgFiles.AllowUserToAddRows = false;
            this.dgFiles.AllowUserToDeleteRows = false;
            this.dgFiles.AllowUserToResizeRows = false;
            this.dgFiles.AutoGenerateColumns = false;
            this.dgFiles.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.colFilename,
                this.colDuration,
                this.colSize,
                this.colBitrate,
                this.colSampleRate,
                this.colChannels,
                this.colEncoder});
            this.dgFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgFiles.Name = "dgFiles";
            this.dgFiles.ReadOnly = true;
            this.dgFiles.RowHeadersVisible = false;
            this.dgFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgFiles.TabIndex = 0;
            this.dgFiles.SelectionChanged += new System.EventHandler(this.dgFiles_SelectionChanged);
            // 
            // colFilename
            // 
            this.colFilename.DataPropertyName = "filename";
            this.colFilename.HeaderText = "File Name";
            this.colFilename.Name = "colFilename";
            this.colFilename.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFilename.Width = 170;
            // 
            // colDuration
            // 
            this.colDuration.DataPropertyName = "duration";
            this.colDuration.HeaderText = "Duration";
            this.colDuration.Name = "colDuration";
            this.colDuration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDuration.Width = 80;
            // 
            // colSize
            // 
            this.colSize.DataPropertyName = "size";
            this.colSize.HeaderText = "Size";
            this.colSize.Name = "colSize";
            this.colSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSize.Width = 80;
            // 
            // colBitrate
            // 
            this.colBitrate.DataPropertyName = "bitrate";
            this.colBitrate.HeaderText = "Bitrate";
            this.colBitrate.Name = "colBitrate";
            this.colBitrate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBitrate.Width = 80;
            // 
            // colSampleRate
            // 
            this.colSampleRate.DataPropertyName = "samplerate";
            this.colSampleRate.HeaderText = "Sample Rate";
            this.colSampleRate.Name = "colSampleRate";
            this.colSampleRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSampleRate.Width = 85;
            // 
            // colChannels
            // 
            this.colChannels.DataPropertyName = "channels";
            this.colChannels.HeaderText = "Channels";
            this.colChannels.Name = "colChannels";
            this.colChannels.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChannels.Width = 70;
            // 
            // colEncoder
            // 
            this.colEncoder.DataPropertyName = "encoder";
            this.colEncoder.HeaderText = "Encoder";
            this.colEncoder.Name = "colEncoder";
            this.colEncoder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEncoder.Width = 70;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.dgMetadata);
            this.pnlRight.Controls.Add(this.pnlPlayer);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(360, 549);
            // 
            // pnlPlayer
            // 
            this.pnlPlayer.Controls.Add(this.pnlDisplay);
            this.pnlPlayer.Controls.Add(this.trkPosition);
            this.pnlPlayer.Controls.Add(this.btnBackward);
            this.pnlPlayer.Controls.Add(this.btnPlay);
            this.pnlPlayer.Controls.Add(this.btnPause);
            this.pnlPlayer.Controls.Add(this.btnStop);
            this.pnlPlayer.Controls.Add(this.btnForward);
            this.pnlPlayer.Controls.Add(this.lblTime);
            this.pnlPlayer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPlayer.Name = "pnlPlayer";
            this.pnlPlayer.Size = new System.Drawing.Size(360, 215);
            // 
            // pnlDisplay
            // 
            this.pnlDisplay.BackColor = System.Drawing.Color.Black;
            this.pnlDisplay.Location = new System.Drawing.Point(6, 6);
            this.pnlDisplay.Name = "pnlDisplay";
            this.pnlDisplay.Size = new System.Drawing.Size(348, 110);
            // 
            // trkPosition
            // 
            this.trkPosition.Location = new System.Drawing.Point(0, 120);
            this.trkPosition.Name = "trkPosition";
            this.trkPosition.Size = new System.Drawing.Size(360, 36);
            this.trkPosition.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // btnBackward
            // 
            this.btnBackward.Location = new System.Drawing.Point(6, 160);
            this.btnBackward.Name = "btnBackward";
            this.btnBackward.Size = new System.Drawing.Size(50, 28);
            this.btnBackward.Text = "<<";
            this.btnBackward.UseVisualStyleBackColor = true;
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(60, 160);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(60, 28);
            this.btnPlay.Text = "Play";
            this.btnPlay.UseVisualStyleBackColor = true;
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(124, 160);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(60, 28);
            this.btnPause.Text = "Pause";
            this.btnPause.UseVisualStyleBackColor = true;
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(188, 160);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(60, 28);
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            // 
            // btnForward
            // 
            this.btnForward.Location = new System.Drawing.Point(252, 160);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(50, 28);
            this.btnForward.Text = ">>";
            this.btnForward.UseVisualStyleBackColor = true;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(6, 194);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(200, 16);
            this.lblTime.Text = "00:00:00 / 00:00:00";
            // 
            // dgMetadata
            // 
            this.dgMetadata.AllowUserToAddRows = false;
            this.dgMetadata.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgMetadata.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgMetadata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMetadata.Name = "dgMetadata";
            this.dgMetadata.ReadOnly = true;
            this.dgMetadata.RowHeadersVisible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 500;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // bwConvert
            // 
            this.bwConvert.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwConvert_DoWork);
            // 
            // timProgress
            // 
            this.timProgress.Interval = 1000;
            this.timProgress.Tick += new System.EventHandler(this.timProgress_Tick);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Controls.Add(this.dgFiles);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MP3 Joiner Expert";
            this.Load += new System.EventHandler(this.InitAppStartup);
            this.Shown += new System.EventHandler(this.dgFiles_SelectionChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMetadata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkPosition)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlRight.ResumeLayout(false);
            this.pnlPlayer.ResumeLayout(false);
            this.pnlPlayer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.DataGridView dgFiles;
        internal System.Windows.Forms.Timer timer1;
        internal System.Windows.Forms.Timer timer2;
        internal System.Windows.Forms.Timer timer3;
        internal System.ComponentModel.BackgroundWorker bwConvert;
        private System.Windows.Forms.Panel pnlDisplay;
        private System.Windows.Forms.TrackBar trkPosition;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Button btnForward;
        private System.Windows.Forms.Button btnBackward;
        private System.Windows.Forms.Timer timProgress;
        private System.Windows.Forms.ToolStripProgressBar tsProgress;
        private System.Windows.Forms.DataGridView dgMetadata;
        private System.Windows.Forms.Panel pnlPlayer;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenPlaylist;
        private System.Windows.Forms.ToolStripMenuItem mnuImportCSV;
        private System.Windows.Forms.ToolStripMenuItem mnuImportExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuEditList;
        private System.Windows.Forms.ToolStripMenuItem mnuExportList;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectAll;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectNone;
        private System.Windows.Forms.ToolStripMenuItem mnuInvertSelection;
        internal System.Windows.Forms.ToolStripMenuItem mnuSort;
        private System.Windows.Forms.ToolStripMenuItem mnuSortDescending;
        private System.Windows.Forms.ToolStripMenuItem mnuJoin;
        private System.Windows.Forms.ToolStripMenuItem mnuJoinAudios;
        private System.Windows.Forms.ToolStripMenuItem mnuOutputFilepath;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSizeEncoderSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuBatchJoin;
        private System.Windows.Forms.ToolStripMenuItem mnuAddToBatch;
        internal System.Windows.Forms.ToolStripMenuItem whenFinishedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuOptionsMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuLanguage;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripButton tsbJoin;
        private System.Windows.Forms.ToolStripButton tsbOpenPlaylist;
        private System.Windows.Forms.ToolStripButton tsbEditList;
        private System.Windows.Forms.ToolStripButton tsbBatchJoin;
        private System.Windows.Forms.ToolStripButton tsbAddToBatch;
        private System.Windows.Forms.ToolStripButton tsbOptions;
        private System.Windows.Forms.ToolStripButton tsbEnterLicenseKey;
        private System.Windows.Forms.ToolStripButton tsbBuyNow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFilename;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBitrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSampleRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannels;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEncoder;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
