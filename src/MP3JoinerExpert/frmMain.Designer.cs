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
            this.dgVideo = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.bwConvert = new System.ComponentModel.BackgroundWorker();
            this.cf32f6c988bfbb82dcf5abe75ed0f5b33 = new System.Windows.Forms.Panel();
            this.c06393cb875fcf2d300fb4287948dcde9 = new System.Windows.Forms.TrackBar();
            this.ca29e4315f2a036b7ee7b3384c9bba00a = new System.Windows.Forms.Button();
            this.c73bc65739b59bb097961827c652bf8fe = new System.Windows.Forms.Button();
            this.cf01ff27f1f291aefc17b93f98eb8b7ea = new System.Windows.Forms.Button();
            this.c96313cab18e2fe8a475be6c1730d585c = new System.Windows.Forms.Label();
            this.c81c669601c853d2ccc99ac992ad29e55 = new System.Windows.Forms.Button();
            this.c2290273dc551314bb4e5be37b9ea8d2b = new System.Windows.Forms.Button();
            this.c6d9fb25e3d8990df492fd6230365f317 = new System.Windows.Forms.Timer(this.components);
            this.cd2d5a714f7dc614403f48a3d76222826 = new System.Windows.Forms.ToolStripProgressBar();
            this.cc2dbb9ce879277a3c8778f9558f29701 = new System.Windows.Forms.DataGridView();
            this.c6cfa62804c774f79ab6ab10d40cbfeab = new System.Windows.Forms.Panel();
            this.c1591b7fe70949482061e9c6819641f87 = new System.Windows.Forms.OpenFileDialog();
            this.cb456eae5aa8e27c2fbec7ccd20d9f3db = new System.Windows.Forms.SaveFileDialog();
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
            this.c9a7d280efc37e7fe3e1d76124521a0bf = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJoin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJoinAudios = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOutputFilepath = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSizeEncoderSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBatchJoin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddToBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.whenFinishedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.c65ed314a5526a664432c2809fb63d160 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbJoin = new System.Windows.Forms.ToolStripButton();
            this.tsbOpenPlaylist = new System.Windows.Forms.ToolStripButton();
            this.tsbEditList = new System.Windows.Forms.ToolStripButton();
            this.tsbBatchJoin = new System.Windows.Forms.ToolStripButton();
            this.tsbAddToBatch = new System.Windows.Forms.ToolStripButton();
            this.tsbOptions = new System.Windows.Forms.ToolStripButton();
            this.cc94ca644bb8b5c638f5bc19f392920bf = new System.Windows.Forms.ToolStripButton();
            this.c8f048b1a8d3f4c980797379420fbe102 = new System.Windows.Forms.ToolStripButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.dgVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cc2dbb9ce879277a3c8778f9558f29701)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c06393cb875fcf2d300fb4287948dcde9)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.c6cfa62804c774f79ab6ab10d40cbfeab.SuspendLayout();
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
            this.mnuOpenPlaylist.Click += new System.EventHandler(this.mnuMnuOpenPlaylist_Click_1);
            // 
            // mnuImportCSV
            // 
            this.mnuImportCSV.Name = "mnuImportCSV";
            this.mnuImportCSV.Text = "Import CSV...";
            this.mnuImportCSV.Click += new System.EventHandler(this.mnuMnuOpenCSV_Click);
            // 
            // mnuImportExcel
            // 
            this.mnuImportExcel.Name = "mnuImportExcel";
            this.mnuImportExcel.Text = "Import Excel...";
            this.mnuImportExcel.Click += new System.EventHandler(this.mnuMnuOpenExcel_Click);
            // 
            // mnuEditList
            // 
            this.mnuEditList.Name = "mnuEditList";
            this.mnuEditList.Text = "Edit List...";
            this.mnuEditList.Click += new System.EventHandler(this.mnuMnuClearList_Click);
            // 
            // mnuExportList
            // 
            this.mnuExportList.Name = "mnuExportList";
            this.mnuExportList.Text = "Export List...";
            this.mnuExportList.Click += new System.EventHandler(this.mnuMnuExportSelectedPlaylist_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.menuItem2_Click);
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
            this.mnuSelectAll.Click += new System.EventHandler(this.menuItem18_Click);
            // 
            // mnuSelectNone
            // 
            this.mnuSelectNone.Name = "mnuSelectNone";
            this.mnuSelectNone.Text = "Select None";
            this.mnuSelectNone.Click += new System.EventHandler(this.menuItem19_Click);
            // 
            // mnuInvertSelection
            // 
            this.mnuInvertSelection.Name = "mnuInvertSelection";
            this.mnuInvertSelection.Text = "Invert Selection";
            this.mnuInvertSelection.Click += new System.EventHandler(this.menuItem20_Click);
            // 
            // mnuSort
            // 
            this.mnuSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripSeparator2,
                this.c9a7d280efc37e7fe3e1d76124521a0bf});
            this.mnuSort.Name = "mnuSort";
            this.mnuSort.Text = "Sort";
            // 
            // c9a7d280efc37e7fe3e1d76124521a0bf
            // 
            this.c9a7d280efc37e7fe3e1d76124521a0bf.CheckOnClick = true;
            this.c9a7d280efc37e7fe3e1d76124521a0bf.Name = "c9a7d280efc37e7fe3e1d76124521a0bf";
            this.c9a7d280efc37e7fe3e1d76124521a0bf.Text = "Sort Descending";
            this.c9a7d280efc37e7fe3e1d76124521a0bf.Click += new System.EventHandler(this.mnuSortDescending_Click);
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
            this.mnuOutputFilepath.Click += new System.EventHandler(this.mnuMnuPageSetup_Click);
            // 
            // mnuFileSizeEncoderSettings
            // 
            this.mnuFileSizeEncoderSettings.Name = "mnuFileSizeEncoderSettings";
            this.mnuFileSizeEncoderSettings.Text = "File Size Encoder Settings...";
            this.mnuFileSizeEncoderSettings.Click += new System.EventHandler(this.mnuMnuFileSizeEncoderSettings_Click);
            // 
            // mnuBatchJoin
            // 
            this.mnuBatchJoin.Name = "mnuBatchJoin";
            this.mnuBatchJoin.Text = "Batch Join...";
            this.mnuBatchJoin.Click += new System.EventHandler(this.mnuMnuBatchJoin_Click);
            // 
            // mnuAddToBatch
            // 
            this.mnuAddToBatch.Name = "mnuAddToBatch";
            this.mnuAddToBatch.Text = "Add to Batch Join";
            this.mnuAddToBatch.Click += new System.EventHandler(this.btnPurchaseFlag_Click);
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
                this.c65ed314a5526a664432c2809fb63d160});
            this.mnuOptionsMenu.Name = "mnuOptionsMenu";
            this.mnuOptionsMenu.Text = "&Options";
            // 
            // mnuOptions
            // 
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Text = "Options...";
            this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // c65ed314a5526a664432c2809fb63d160
            // 
            this.c65ed314a5526a664432c2809fb63d160.Name = "c65ed314a5526a664432c2809fb63d160";
            this.c65ed314a5526a664432c2809fb63d160.Text = "Language";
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
            this.mnuAbout.Click += new System.EventHandler(this.mnuMnuAboutToolStripMenuItem_Click);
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
            this.tsbOpenPlaylist.Click += new System.EventHandler(this.mnuMnuOpenPlaylist_Click_1);
            // 
            // tsbEditList
            // 
            this.tsbEditList.Name = "tsbEditList";
            this.tsbEditList.Text = "Edit List";
            this.tsbEditList.Click += new System.EventHandler(this.mnuMnuClearList_Click);
            // 
            // tsbBatchJoin
            // 
            this.tsbBatchJoin.Name = "tsbBatchJoin";
            this.tsbBatchJoin.Text = "Batch Join";
            this.tsbBatchJoin.Click += new System.EventHandler(this.mnuMnuBatchJoin_Click);
            // 
            // tsbAddToBatch
            // 
            this.tsbAddToBatch.Name = "tsbAddToBatch";
            this.tsbAddToBatch.Text = "Add to Batch";
            this.tsbAddToBatch.Click += new System.EventHandler(this.btnPurchaseFlag_Click);
            // 
            // tsbOptions
            // 
            this.tsbOptions.Name = "tsbOptions";
            this.tsbOptions.Text = "Options";
            this.tsbOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // cc94ca644bb8b5c638f5bc19f392920bf
            // 
            this.cc94ca644bb8b5c638f5bc19f392920bf.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cc94ca644bb8b5c638f5bc19f392920bf.Name = "cc94ca644bb8b5c638f5bc19f392920bf";
            this.cc94ca644bb8b5c638f5bc19f392920bf.Text = "Enter License Key";
            this.cc94ca644bb8b5c638f5bc19f392920bf.Click += new System.EventHandler(this.mnuMnuAboutToolStripMenuItem_Click);
            // 
            // c8f048b1a8d3f4c980797379420fbe102
            // 
            this.c8f048b1a8d3f4c980797379420fbe102.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.c8f048b1a8d3f4c980797379420fbe102.Name = "c8f048b1a8d3f4c980797379420fbe102";
            this.c8f048b1a8d3f4c980797379420fbe102.Text = "Buy Now";
            this.c8f048b1a8d3f4c980797379420fbe102.Click += new System.EventHandler(this.lnkPurchase_Click);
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
                this.c8f048b1a8d3f4c980797379420fbe102,
                this.cc94ca644bb8b5c638f5bc19f392920bf});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cd2d5a714f7dc614403f48a3d76222826});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            // 
            // cd2d5a714f7dc614403f48a3d76222826
            // 
            this.cd2d5a714f7dc614403f48a3d76222826.Name = "cd2d5a714f7dc614403f48a3d76222826";
            this.cd2d5a714f7dc614403f48a3d76222826.Size = new System.Drawing.Size(200, 16);
            this.cd2d5a714f7dc614403f48a3d76222826.Visible = false;
            // 
            // dgVideo
            // 
            this.dgVideo.AllowUserToAddRows = false;
            this.dgVideo.AllowUserToDeleteRows = false;
            this.dgVideo.AllowUserToResizeRows = false;
            this.dgVideo.AutoGenerateColumns = false;
            this.dgVideo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgVideo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.colFilename,
                this.colDuration,
                this.colSize,
                this.colBitrate,
                this.colSampleRate,
                this.colChannels,
                this.colEncoder});
            this.dgVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgVideo.Name = "dgVideo";
            this.dgVideo.ReadOnly = true;
            this.dgVideo.RowHeadersVisible = false;
            this.dgVideo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgVideo.TabIndex = 0;
            this.dgVideo.SelectionChanged += new System.EventHandler(this.dgVideo_SelectionChanged);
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
            this.pnlRight.Controls.Add(this.cc2dbb9ce879277a3c8778f9558f29701);
            this.pnlRight.Controls.Add(this.c6cfa62804c774f79ab6ab10d40cbfeab);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(360, 549);
            // 
            // c6cfa62804c774f79ab6ab10d40cbfeab
            // 
            this.c6cfa62804c774f79ab6ab10d40cbfeab.Controls.Add(this.cf32f6c988bfbb82dcf5abe75ed0f5b33);
            this.c6cfa62804c774f79ab6ab10d40cbfeab.Controls.Add(this.c06393cb875fcf2d300fb4287948dcde9);
            this.c6cfa62804c774f79ab6ab10d40cbfeab.Controls.Add(this.c2290273dc551314bb4e5be37b9ea8d2b);
            this.c6cfa62804c774f79ab6ab10d40cbfeab.Controls.Add(this.ca29e4315f2a036b7ee7b3384c9bba00a);
            this.c6cfa62804c774f79ab6ab10d40cbfeab.Controls.Add(this.c73bc65739b59bb097961827c652bf8fe);
            this.c6cfa62804c774f79ab6ab10d40cbfeab.Controls.Add(this.cf01ff27f1f291aefc17b93f98eb8b7ea);
            this.c6cfa62804c774f79ab6ab10d40cbfeab.Controls.Add(this.c81c669601c853d2ccc99ac992ad29e55);
            this.c6cfa62804c774f79ab6ab10d40cbfeab.Controls.Add(this.c96313cab18e2fe8a475be6c1730d585c);
            this.c6cfa62804c774f79ab6ab10d40cbfeab.Dock = System.Windows.Forms.DockStyle.Top;
            this.c6cfa62804c774f79ab6ab10d40cbfeab.Name = "c6cfa62804c774f79ab6ab10d40cbfeab";
            this.c6cfa62804c774f79ab6ab10d40cbfeab.Size = new System.Drawing.Size(360, 215);
            // 
            // cf32f6c988bfbb82dcf5abe75ed0f5b33
            // 
            this.cf32f6c988bfbb82dcf5abe75ed0f5b33.BackColor = System.Drawing.Color.Black;
            this.cf32f6c988bfbb82dcf5abe75ed0f5b33.Location = new System.Drawing.Point(6, 6);
            this.cf32f6c988bfbb82dcf5abe75ed0f5b33.Name = "cf32f6c988bfbb82dcf5abe75ed0f5b33";
            this.cf32f6c988bfbb82dcf5abe75ed0f5b33.Size = new System.Drawing.Size(348, 110);
            // 
            // c06393cb875fcf2d300fb4287948dcde9
            // 
            this.c06393cb875fcf2d300fb4287948dcde9.Location = new System.Drawing.Point(0, 120);
            this.c06393cb875fcf2d300fb4287948dcde9.Name = "c06393cb875fcf2d300fb4287948dcde9";
            this.c06393cb875fcf2d300fb4287948dcde9.Size = new System.Drawing.Size(360, 36);
            this.c06393cb875fcf2d300fb4287948dcde9.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // c2290273dc551314bb4e5be37b9ea8d2b
            // 
            this.c2290273dc551314bb4e5be37b9ea8d2b.Location = new System.Drawing.Point(6, 160);
            this.c2290273dc551314bb4e5be37b9ea8d2b.Name = "c2290273dc551314bb4e5be37b9ea8d2b";
            this.c2290273dc551314bb4e5be37b9ea8d2b.Size = new System.Drawing.Size(50, 28);
            this.c2290273dc551314bb4e5be37b9ea8d2b.Text = "<<";
            this.c2290273dc551314bb4e5be37b9ea8d2b.UseVisualStyleBackColor = true;
            // 
            // ca29e4315f2a036b7ee7b3384c9bba00a
            // 
            this.ca29e4315f2a036b7ee7b3384c9bba00a.Location = new System.Drawing.Point(60, 160);
            this.ca29e4315f2a036b7ee7b3384c9bba00a.Name = "ca29e4315f2a036b7ee7b3384c9bba00a";
            this.ca29e4315f2a036b7ee7b3384c9bba00a.Size = new System.Drawing.Size(60, 28);
            this.ca29e4315f2a036b7ee7b3384c9bba00a.Text = "Play";
            this.ca29e4315f2a036b7ee7b3384c9bba00a.UseVisualStyleBackColor = true;
            // 
            // c73bc65739b59bb097961827c652bf8fe
            // 
            this.c73bc65739b59bb097961827c652bf8fe.Location = new System.Drawing.Point(124, 160);
            this.c73bc65739b59bb097961827c652bf8fe.Name = "c73bc65739b59bb097961827c652bf8fe";
            this.c73bc65739b59bb097961827c652bf8fe.Size = new System.Drawing.Size(60, 28);
            this.c73bc65739b59bb097961827c652bf8fe.Text = "Pause";
            this.c73bc65739b59bb097961827c652bf8fe.UseVisualStyleBackColor = true;
            // 
            // cf01ff27f1f291aefc17b93f98eb8b7ea
            // 
            this.cf01ff27f1f291aefc17b93f98eb8b7ea.Location = new System.Drawing.Point(188, 160);
            this.cf01ff27f1f291aefc17b93f98eb8b7ea.Name = "cf01ff27f1f291aefc17b93f98eb8b7ea";
            this.cf01ff27f1f291aefc17b93f98eb8b7ea.Size = new System.Drawing.Size(60, 28);
            this.cf01ff27f1f291aefc17b93f98eb8b7ea.Text = "Stop";
            this.cf01ff27f1f291aefc17b93f98eb8b7ea.UseVisualStyleBackColor = true;
            // 
            // c81c669601c853d2ccc99ac992ad29e55
            // 
            this.c81c669601c853d2ccc99ac992ad29e55.Location = new System.Drawing.Point(252, 160);
            this.c81c669601c853d2ccc99ac992ad29e55.Name = "c81c669601c853d2ccc99ac992ad29e55";
            this.c81c669601c853d2ccc99ac992ad29e55.Size = new System.Drawing.Size(50, 28);
            this.c81c669601c853d2ccc99ac992ad29e55.Text = ">>";
            this.c81c669601c853d2ccc99ac992ad29e55.UseVisualStyleBackColor = true;
            // 
            // c96313cab18e2fe8a475be6c1730d585c
            // 
            this.c96313cab18e2fe8a475be6c1730d585c.Location = new System.Drawing.Point(6, 194);
            this.c96313cab18e2fe8a475be6c1730d585c.Name = "c96313cab18e2fe8a475be6c1730d585c";
            this.c96313cab18e2fe8a475be6c1730d585c.Size = new System.Drawing.Size(200, 16);
            this.c96313cab18e2fe8a475be6c1730d585c.Text = "00:00:00 / 00:00:00";
            // 
            // cc2dbb9ce879277a3c8778f9558f29701
            // 
            this.cc2dbb9ce879277a3c8778f9558f29701.AllowUserToAddRows = false;
            this.cc2dbb9ce879277a3c8778f9558f29701.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.cc2dbb9ce879277a3c8778f9558f29701.BackgroundColor = System.Drawing.SystemColors.Window;
            this.cc2dbb9ce879277a3c8778f9558f29701.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cc2dbb9ce879277a3c8778f9558f29701.Name = "cc2dbb9ce879277a3c8778f9558f29701";
            this.cc2dbb9ce879277a3c8778f9558f29701.ReadOnly = true;
            this.cc2dbb9ce879277a3c8778f9558f29701.RowHeadersVisible = false;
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
            // c6d9fb25e3d8990df492fd6230365f317
            // 
            this.c6d9fb25e3d8990df492fd6230365f317.Interval = 1000;
            this.c6d9fb25e3d8990df492fd6230365f317.Tick += new System.EventHandler(this.c6d9fb25e3d8990df492fd6230365f317_Tick);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Controls.Add(this.dgVideo);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MP3 Joiner Expert";
            this.Load += new System.EventHandler(this.InitAppStartup);
            this.Shown += new System.EventHandler(this.dgVideo_SelectionChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cc2dbb9ce879277a3c8778f9558f29701)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c06393cb875fcf2d300fb4287948dcde9)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlRight.ResumeLayout(false);
            this.c6cfa62804c774f79ab6ab10d40cbfeab.ResumeLayout(false);
            this.c6cfa62804c774f79ab6ab10d40cbfeab.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.DataGridView dgVideo;
        internal System.Windows.Forms.Timer timer1;
        internal System.Windows.Forms.Timer timer2;
        internal System.Windows.Forms.Timer timer3;
        internal System.ComponentModel.BackgroundWorker bwConvert;
        private System.Windows.Forms.Panel cf32f6c988bfbb82dcf5abe75ed0f5b33;
        private System.Windows.Forms.TrackBar c06393cb875fcf2d300fb4287948dcde9;
        private System.Windows.Forms.Button ca29e4315f2a036b7ee7b3384c9bba00a;
        private System.Windows.Forms.Button c73bc65739b59bb097961827c652bf8fe;
        private System.Windows.Forms.Button cf01ff27f1f291aefc17b93f98eb8b7ea;
        private System.Windows.Forms.Label c96313cab18e2fe8a475be6c1730d585c;
        private System.Windows.Forms.Button c81c669601c853d2ccc99ac992ad29e55;
        private System.Windows.Forms.Button c2290273dc551314bb4e5be37b9ea8d2b;
        private System.Windows.Forms.Timer c6d9fb25e3d8990df492fd6230365f317;
        private System.Windows.Forms.ToolStripProgressBar cd2d5a714f7dc614403f48a3d76222826;
        private System.Windows.Forms.DataGridView cc2dbb9ce879277a3c8778f9558f29701;
        private System.Windows.Forms.Panel c6cfa62804c774f79ab6ab10d40cbfeab;
        private System.Windows.Forms.OpenFileDialog c1591b7fe70949482061e9c6819641f87;
        private System.Windows.Forms.SaveFileDialog cb456eae5aa8e27c2fbec7ccd20d9f3db;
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
        private System.Windows.Forms.ToolStripMenuItem c9a7d280efc37e7fe3e1d76124521a0bf;
        private System.Windows.Forms.ToolStripMenuItem mnuJoin;
        private System.Windows.Forms.ToolStripMenuItem mnuJoinAudios;
        private System.Windows.Forms.ToolStripMenuItem mnuOutputFilepath;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSizeEncoderSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuBatchJoin;
        private System.Windows.Forms.ToolStripMenuItem mnuAddToBatch;
        internal System.Windows.Forms.ToolStripMenuItem whenFinishedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuOptionsMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        private System.Windows.Forms.ToolStripMenuItem c65ed314a5526a664432c2809fb63d160;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripButton tsbJoin;
        private System.Windows.Forms.ToolStripButton tsbOpenPlaylist;
        private System.Windows.Forms.ToolStripButton tsbEditList;
        private System.Windows.Forms.ToolStripButton tsbBatchJoin;
        private System.Windows.Forms.ToolStripButton tsbAddToBatch;
        private System.Windows.Forms.ToolStripButton tsbOptions;
        private System.Windows.Forms.ToolStripButton cc94ca644bb8b5c638f5bc19f392920bf;
        private System.Windows.Forms.ToolStripButton c8f048b1a8d3f4c980797379420fbe102;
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
