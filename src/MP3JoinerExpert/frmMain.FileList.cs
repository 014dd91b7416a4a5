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

        private string MPlayerOptions = "";
        private VideoPlayer Player;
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
            dgFiles.DataSource = dt;

            // The modes that AudioSortRow knows, then the tags ("m:" and the tag name).
            string[] sortModes = { "File Name", "f:filename", "File Path", "f:filepath", "Bitrate", "f:bitrate",
                "Sample Rate", "f:rate", "Encoder", "f:encoder", "Duration", "f:duration", "File Size", "f:size",
                "Creation Date", "f:cdate", "Modification Date", "f:lmdate", "Channels", "f:channels",
                "Title", "m:title", "Artist", "m:artist", "Album", "m:album", "Track", "m:track",
                "Genre", "m:genre", "Year", "m:date" };
            for (int i = 0; i < sortModes.Length; i += 2)
            {
                ToolStripMenuItem mnu = new ToolStripMenuItem(TranslateHelper.Translate(sortModes[i]), null, mnuSortMode_Click);
                mnu.Tag = sortModes[i + 1];
                mnuSort.DropDownItems.Insert(i / 2, mnu);
            }
        }

        /// <summary>
        /// The sorted copy of the list replaces it, in the direction of "Sort Descending".
        /// </summary>
        private void mnuSortMode_Click(object sender, EventArgs e)
        {
            dt = AudioSorter.SortAudioDataTable(dt, (string)((ToolStripItem)sender).Tag, mnuSortDescending.Checked);
            dgFiles.DataSource = dt;
        }

        private void mnuSortDescending_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.SortDescendingOrder = mnuSortDescending.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The selected file's tags fill the metadata grid, and the preview player takes the file.
        /// </summary>
        private void dgFiles_SelectionChanged(object sender, EventArgs e)
        {
            DataRow row = dgFiles.CurrentRow == null ? null : ((DataRowView)dgFiles.CurrentRow.DataBoundItem).Row;
            // Before InitSetup_Impl (the player is made there) the metadata grid has no columns
            // yet; Shown then calls this once more.
            if (Player != null)
            {
                dgMetadata.DataSource = row == null ? null : row["metadata"];
                SetControlsEnabled(row != null);
                if (row != null)
                {
                    Player.Open(((FFMPEGInfo)row["videoinfo"]).Filepath, (int)row["durationmsecs"], MPlayerOptions);
                }
            }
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
                if (Module.IsInputFile(Path.GetFileName(file)))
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

        /// <summary>
        /// A new ffmpeg process; its caller sets the arguments, starts it and reads its output.
        /// </summary>
        public void CreateFFMpegProcess()
        {
            psFFMpeg = new Process();
            psFFMpeg.StartInfo.FileName = FFMpegPath;
            psFFMpeg.StartInfo.UseShellExecute = false;
            psFFMpeg.StartInfo.CreateNoWindow = true;
            psFFMpeg.StartInfo.RedirectStandardOutput = true;
            psFFMpeg.StartInfo.RedirectStandardError = true;
        }

        /// <summary>
        /// The ffmpeg is Debian's, one build for either bitness: the one on PATH.
        /// </summary>
        private void InitFFMpegType()
        {
            FFMpegPath = "ffmpeg";
        }

        private void FindFFMpeg64Builds(object sender, EventArgs e)
        {
            FindFFMpegOnPath();
        }

        private void FindFFMpeg32Builds(object sender, EventArgs e)
        {
            FindFFMpegOnPath();
        }

        private void FindFFMpegOnPath()
        {
            foreach (string folder in Environment.GetEnvironmentVariable("PATH").Split(Path.PathSeparator))
            {
                if (File.Exists(Path.Combine(folder, "ffmpeg")))
                {
                    FFMpegPath = Path.Combine(folder, "ffmpeg");
                    return;
                }
            }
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
