/*
 * Keeps a batch of join jobs in a static table shown in a grid, each row holding a
 * newline-separated file list and an output path. Add, Remove and Clear edit that table, and the
 * output-format dialog sets one static result that every row uses. Join checks that a format is
 * chosen and that every row has an output file. For each row it then reads the files into
 * FFMPEGInfo objects, builds join arguments from the format result and passes them to frmMain's
 * batch runner, collecting each row's error text. Because the table and the format are static,
 * both reappear when the form is opened again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MP3JoinerExpert.Properties;

namespace MP3JoinerExpert
{
    /// <summary>
    /// Batch join: every row of dt joins its files (joinvideos, one a line) into its outputfile,
    /// all rows in the batch's output format.
    /// </summary>
    public partial class frmBatchJoin : CustomForm
    {
        /// <summary>
        /// Static, so the rows outlast the form; the constructor binds the grid to this same table
        /// each time.
        /// </summary>
        public static DataTable dt = NewTable();
        /// <summary>
        /// The batch's output format; null until one is chosen.
        /// </summary>
        public static OutputFormatResult OutputFormatResult = null;

        public frmBatchJoin()
        {
            InitializeComponent();
            // Only the designer's two columns are shown, bound to the table's columns through
            // their DataPropertyName.
            dgBatch.AutoGenerateColumns = false;
            dgBatch.DataSource = dt;
            ShowOutputFormat();
        }

        /// <summary>
        /// Each row is as high as its list of files.
        /// </summary>
        private void FitRows(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgBatch.Rows)
            {
                // Height is lines × (font height + 3) + 8; for example, three files at font height
                // 13 give 3 × 16 + 8 = 56 pixels. The "\r\n" separators written by Add hold one
                // '\n' each, so the line count comes out right.
                row.Height = row.Cells[0].Value.ToString().Split('\n').Length * (dgBatch.Font.Height + 3) + 8;
            }
        }

        private static DataTable NewTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("joinvideos", typeof(string));
            table.Columns.Add("outputfile", typeof(string));
            return table;
        }

        private void ShowOutputFormat()
        {
            lblOutputFormat.Text = TranslateHelper.Translate("Output Format") + " : " + (OutputFormatResult == null ? "-" : OutputFormatResult.selectedProfile);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Multiselect = true;
                ofd.Filter = Module.AudioFilesFilter;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // One file per line, with the output path left empty for the user to type;
                    // rows are refitted because a new row starts at the default height.
                    dt.Rows.Add(string.Join(Environment.NewLine, ofd.FileNames), "");
                    FitRows(null, null);
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (dgBatch.CurrentRow != null)
            {
                // Goes through the bound DataRowView to its DataRow so the row is removed from dt
                // itself.
                dt.Rows.Remove(((DataRowView)dgBatch.CurrentRow.DataBoundItem).Row);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            dt.Rows.Clear();
        }

        private void btnOutputFormat_Click(object sender, EventArgs e)
        {
            frmOutputFormat f = OutputFormatResult == null ? new frmOutputFormat(true) : new frmOutputFormat(OutputFormatResult);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                OutputFormatResult = f.OutputFormatResult;
                ShowOutputFormat();
            }
        }

        /// <summary>
        /// Joins every row; a row that fails is reported and the next row still runs. Stop ends
        /// the batch.
        /// </summary>
        private void btnJoin_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so its text is in dt before the checks below read
            // it.
            dgBatch.EndEdit();
            if (OutputFormatResult == null)
            {
                Module.ShowErrorMsg("Please choose the Output Format of the Batch first !");
                return;
            }
            // All rows are checked before any join starts, so a single empty output path stops the
            // whole batch before anything runs.
            foreach (DataRow row in dt.Rows)
            {
                if (row["outputfile"].ToString().Trim() == "")
                {
                    Module.ShowErrorMsg("Please specify the Output File of every row !");
                    return;
                }
            }

            string errors = "";
            // The form stays disabled while the rows run; finally re-enables it after an exception
            // and after the early return on Stop.
            Enabled = false;
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    string err = JoinRow(row);
                    if (err != "")
                    {
                        errors += row["outputfile"] + " :\r\n" + err + "\r\n";
                    }
                    // After Stop this returns before the summary, so errors collected from earlier
                    // rows are not shown.
                    if (frmMain.Instance.ConversionStopped)
                    {
                        return;
                    }
                }
            }
            finally
            {
                Enabled = true;
            }
            if (errors != "")
            {
                new frmError(TranslateHelper.Translate("Batch Join completed with Errors !"), errors).ShowDialog(this);
            }
            else
            {
                Module.MsgSuccess("Batch Join completed successfully !");
            }
        }

        /// <summary>
        /// Reads the row's files as the main list does and joins them; returns the errors.
        /// </summary>
        private string JoinRow(DataRow row)
        {
            DataTable files = new DataTable();
            files.Columns.Add("videoinfo", typeof(FFMPEGInfo));
            // Splitting on both '\r' and '\n' with RemoveEmptyEntries accepts either line ending
            // and skips blank lines. The first file that cannot be read ends the row with that
            // file's error, and nothing in the row is joined.
            foreach (string line in row["joinvideos"].ToString().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                FFMPEGInfo fi = new FFMPEGInfo(line.Trim());
                if (fi.Error != "")
                {
                    return TranslateHelper.Translate("Error could not read file") + " : " + line.Trim() + " : " + fi.Error;
                }
                files.Rows.Add(fi);
            }

            OutputFormatResult r = OutputFormatResult;
            JoinArgsHelper jah = new JoinArgsHelper(files);
            jah.ExplicitOutputFilepath = row["outputfile"].ToString().Trim();
            // The copy-audio index is clamped to 1 through the file count; for example, index 5
            // with 3 files becomes 3, and index 0 becomes 1.
            JoinArgs ja = jah.GetJoinArgs(r.extension, r.ffmpegParameters + " " + r.additionalArgs, r.firstPassArgs, r.secondPassArgs,
                "", "", "", "", r.videoTwoPass, false, r.audioBitRate, r.VBR, r.VBRQuality, r.audioSampleRate, r.audioChannels, r.audioVolume,
                r.audioNormalize, r.audioMute, r.copyMetadata, r.fadeIn, r.fadeOut, r.crossFade, r.crossFadeFirstLastFade,
                r.fadeInSeconds, r.fadeOutSeconds, r.crossFadeSeconds, false, r.mixAudio, r.mixVolume, r.mixAudioFile, null, null,
                r.quickJoin, r.effectsArgs, Math.Max(1, Math.Min(r.copyAudioIndex, files.Rows.Count)), r.dtMetadata, r.copyMetadataFromAudioFile,
                r.copyMetadataAudioFile, Settings.Default.MetadataID3v2, Settings.Default.MetadataID3v2_3, r.addSilence,
                r.addSilenceBeginning, r.addSilenceSeconds);
            ja.OutputFormatResult = r;
            // Returns the runner's error text; btnJoin_Click treats an empty string as a
            // successful row.
            return frmMain.Instance.RunBatchJoin(ja);
        }
    }
}
