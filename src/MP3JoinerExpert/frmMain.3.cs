using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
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

            dt.Columns.Add("filename", typeof(string));
            dt.Columns.Add("duration", typeof(string));
            dt.Columns.Add("size", typeof(string));
            dt.Columns.Add("bitrate", typeof(string));
            dt.Columns.Add("samplerate", typeof(string));
            dt.Columns.Add("channels", typeof(string));
            dt.Columns.Add("encoder", typeof(string));
            dt.Columns.Add("videoinfo", typeof(FFMPEGInfo));
            dt.Columns.Add("metadata", typeof(DataTable));
            dt.Columns.Add("durationmsecs", typeof(int));
        }

        /// <summary>
        /// Adds a row for an audio file that ffmpeg can read. Otherwise its error goes to
        /// SilentAddErr while SilentAdd is set, else to a message. Blank lines are no files.
        /// </summary>
        public void AddFile(string filepath)
        {
            if (filepath.Trim() == "")
            {
                return;
            }
            FFMPEGInfo info = new FFMPEGInfo(filepath);
            if (info.Error != "")
            {
                string err = TranslateHelper.Translate("Error could not read file") + " : " + filepath + " : " + info.Error;
                if (SilentAdd)
                {
                    SilentAddErr += err + "\r\n";
                }
                else
                {
                    Module.ShowErrorMsg(err);
                }
                return;
            }

            DataTable dtMetadata = new DataTable();
            dtMetadata.Columns.Add("tagname", typeof(string));
            dtMetadata.Columns.Add("tagvalue", typeof(string));
            foreach (KeyValuePair<string, string> tag in info.Metadata)
            {
                dtMetadata.Rows.Add(tag.Key, tag.Value);
            }
            TimeSpan duration = TimeSpan.FromMilliseconds(info.DurationMsecs);
            dt.Rows.Add(Path.GetFileName(filepath), duration.ToString(@"hh\:mm\:ss"),
                (new FileInfo(filepath).Length / 1024).ToString("N0") + " KB", info.AudioBitRate, info.AudioSamplingRate + " Hz",
                info.AudioChannels, info.AudioEncoder, info, dtMetadata, info.DurationMsecs);
        }

        /// <summary>
        /// Adds the folder's files whose extension is one of Module.InputFilesFilter's.
        /// </summary>
        public void AddFolder(string folderpath)
        {
            string[] files = Directory.GetFiles(folderpath);
            Array.Sort(files, StringComparer.CurrentCultureIgnoreCase);
            foreach (string file in files)
            {
                if (Path.GetExtension(file) != "" && Module.InputFilesFilter.IndexOf("*" + Path.GetExtension(file).ToLower()) >= 0)
                {
                    AddFile(file);
                }
            }
        }

        private void AddFileOrFolder(string path)
        {
            if (Directory.Exists(path))
            {
                AddFolder(path);
            }
            else
            {
                AddFile(path);
            }
        }

        /// <summary>
        /// Adds the files and folders that the command line (A.ArgsHelper) left in AppModule.args.
        /// </summary>
        public void AddAudioFilesFromWindowsExplorer()
        {
            foreach (string path in AppModule.args)
            {
                AddFileOrFolder(path);
            }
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
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void Form_DragOver(object sender, DragEventArgs e)
        {
            Form_DragEnter(sender, e);
        }

        private void Form_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                foreach (string path in (string[])e.Data.GetData(DataFormats.FileDrop))
                {
                    AddFileOrFolder(path);
                }
            }
        }
    }
}
