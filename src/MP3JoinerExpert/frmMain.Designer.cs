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
            this.whenFinishedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.bwConvert = new System.ComponentModel.BackgroundWorker();
            this.c65ed314a5526a664432c2809fb63d160 = new System.Windows.Forms.ToolStripMenuItem();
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
            this.cc94ca644bb8b5c638f5bc19f392920bf = new System.Windows.Forms.ToolStripButton();
            this.c8f048b1a8d3f4c980797379420fbe102 = new System.Windows.Forms.ToolStripButton();
            this.cc2dbb9ce879277a3c8778f9558f29701 = new System.Windows.Forms.DataGridView();
            this.c9a7d280efc37e7fe3e1d76124521a0bf = new System.Windows.Forms.ToolStripMenuItem();
            this.c6cfa62804c774f79ab6ab10d40cbfeab = new System.Windows.Forms.Panel();
            this.c1591b7fe70949482061e9c6819641f87 = new System.Windows.Forms.OpenFileDialog();
            this.cb456eae5aa8e27c2fbec7ccd20d9f3db = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            this.bwConvert.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwConvert_DoWork);
            this.c6d9fb25e3d8990df492fd6230365f317.Tick += new System.EventHandler(this.c6d9fb25e3d8990df492fd6230365f317_Tick);
            this.Controls.Add(this.dgVideo);
            this.Name = "frmMain";
            this.Load += new System.EventHandler(this.InitAppStartup);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.DataGridView dgVideo;
        internal System.Windows.Forms.ToolStripMenuItem whenFinishedToolStripMenuItem;
        internal System.Windows.Forms.Timer timer1;
        internal System.Windows.Forms.Timer timer2;
        internal System.Windows.Forms.Timer timer3;
        internal System.ComponentModel.BackgroundWorker bwConvert;
        private System.Windows.Forms.ToolStripMenuItem c65ed314a5526a664432c2809fb63d160;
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
        private System.Windows.Forms.ToolStripButton cc94ca644bb8b5c638f5bc19f392920bf;
        private System.Windows.Forms.ToolStripButton c8f048b1a8d3f4c980797379420fbe102;
        private System.Windows.Forms.DataGridView cc2dbb9ce879277a3c8778f9558f29701;
        private System.Windows.Forms.ToolStripMenuItem c9a7d280efc37e7fe3e1d76124521a0bf;
        private System.Windows.Forms.Panel c6cfa62804c774f79ab6ab10d40cbfeab;
        private System.Windows.Forms.OpenFileDialog c1591b7fe70949482061e9c6819641f87;
        private System.Windows.Forms.SaveFileDialog cb456eae5aa8e27c2fbec7ccd20d9f3db;
    }
}
