using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public partial class frmMain : CustomForm
    {
        public static frmMain Instance = null;
        /// <summary>
        /// The ffmpeg that InitFFMpegType settled on.
        /// </summary>
        public static string FFMpegPath = "ffmpeg";

        public DataTable dt = new DataTable();
        public Process psFFMpeg = null;
        public string SilentAddErr = "";
        public bool SilentAdd = false;
        public string ExplicitOutputFilepath = "";
        public string LastFFMpegOutput = "";
        public List<JoinArgs> BatchJoinArgs = new List<JoinArgs>();

        internal string errstr = "";
        internal int CompletedSecs = 0;
        internal int ConversionProgressTime = 0;
        internal bool ConversionStarted = false;
        internal bool ConversionPaused = false;
        internal bool ConversionStopped = false;
        internal string FirstOutputFile = "";
        private bool WasInFormClosing = false;

        private string c9f5ca7725ccf4c892279f1592231abb7 = "";
        private VideoPlayer c7d54fe361b7a849236a0ce0730b1fe75;
        private bool ca5e09447cb901b5323146f133c4c5c85 = false;

        public frmMain()
        {
            InitializeComponent();
            Instance = this;
        }

        public void AddFile(string filepath)
        {
        }

        public void AddFolder(string folderpath)
        {
        }

        public void AddAudioFilesFromWindowsExplorer()
        {
        }

        public void CreateFFMpegProcess()
        {
            psFFMpeg = new Process();
        }

        private void InitFFMpegType()
        {
        }

        private void FindFFMpeg64Builds(object sender, EventArgs e)
        {
        }

        private void FindFFMpeg32Builds(object sender, EventArgs e)
        {
        }

        private void Form_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void Form_DragOver(object sender, DragEventArgs e)
        {
        }

        private void Form_DragDrop(object sender, DragEventArgs e)
        {
        }
    }
}
