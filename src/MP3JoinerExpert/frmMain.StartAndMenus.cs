/*
 * Starts up the main joiner window, saves its state on close and handles its list, batch, export
 * and help menu commands. InitAppStartup runs InitSetup_Impl and then starts a version check.
 * InitSetup_Impl builds the MPlayer options, fills the When Finished menu as a radio group,
 * restores window geometry, creates the video player over the display panel, wires drag and drop,
 * sets up the metadata grid and picks an ffmpeg build. Most list commands read the shared
 * DataTable dt, whose rows hold an FFMPEGInfo under "videoinfo" and a duration in milliseconds
 * under "durationmsecs". On close, FormClosing saves the When Finished choice and window geometry,
 * and FormClosed kills child processes and deletes temp files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Data;


using A;


namespace MP3JoinerExpert
{
    public partial class frmMain : CustomForm
    {     
        /// <summary>
        /// Runs once at startup. The form is shown partway through, inside RestoreWindowPosition,
        /// so the window appears before the player, grid and ffmpeg lookup are set up.
        /// </summary>
        private void InitSetup_Impl()
        {
            // The options string is built by concatenation, so each piece carries its own leading
            // or trailing space to keep flags apart. -slave makes MPlayer take commands on
            // standard input, and -identify makes it print file details.
            MPlayerOptions = " -nofs  -noquiet " +
                                " -osdlevel 0 -identify -slave -volume 0 ";
            MPlayerOptions += "-nomouseinput -sub-fuzziness 1 ";
            MPlayerOptions += " -vo direct3d -ao dsound ";
            // The start position passed with -ss is zero, formatted by VideoPlayerHelper.TimeCode.
            MPlayerOptions = MPlayerOptions + " -ss " + VideoPlayerHelper.TimeCode(0);

            Text = Module.AppName;

            InitLanguageConstantHelper langHelper = new InitLanguageConstantHelper();
            langHelper.InitLanguageHelper(mnuLanguage);

            // The order of these nine items matters. WhenFinishedIndex is saved and restored as a
            // position in this list, so inserting or reordering items would make a saved choice
            // select a different action.
            whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Shutdown"));
            whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Sleep"));
            whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Hibernate"));
            whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Logoff"));
            whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Lock Workstation"));
            whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Restart"));
            whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Exit Application"));
            whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Explore Output Video"));
            whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Do Nothing"));

            // Every item gets the same handler, which makes the nine items behave as a single
            // radio group.
            foreach (ToolStripMenuItem mnu in whenFinishedToolStripMenuItem.DropDownItems)
            {
                mnu.Click += new EventHandler(this.RadioButtonHandler);
            }

            // A value of -1 means no choice was saved. Any other stored value is used directly as
            // an index, so it must lie between 0 and 8.
            if (Properties.Settings.Default.WhenFinishedIndex != -1)
            {
                ToolStripMenuItem mnu = (ToolStripMenuItem)whenFinishedToolStripMenuItem.DropDownItems[Properties.Settings.Default.WhenFinishedIndex];
                mnu.Checked = true;
            }

            //-------------------------------

            RestoreWindowPosition();

            InitFFMpegType();
            // The player panel and the Play button start disabled.
            SetControlsEnabled(false);

            VideoHelper.Init_X64CodecConstants();
            VideoHelper.Init_CodecConstants();

            // The player is handed the display panel, position trackbar, transport buttons and
            // time label that it drives.
            Player = new VideoPlayer(pnlDisplay,
                                      trkPosition,
                                      btnPlay,
                                      btnPause,
                                      btnStop,
                                      lblTime,
                                      btnForward,
                                      btnBackward, null);

            this.AllowDrop = true; //super important when you run the app by drag/drop your videos.
            this.DragDrop += new DragEventHandler(Form_DragDrop);
            this.DragOver += new DragEventHandler(Form_DragOver);
            this.DragEnter += new DragEventHandler(Form_DragEnter);
            
            // The license key button is visible only when frmPurchase.RenMove is true.
            tsbEnterLicenseKey.Visible = frmPurchase.RenMove;

            // The price is appended only when it is set and not already at the end of the button
            // text. This keeps a second run of this setup from adding the price twice.
            if ((Properties.Settings.Default.Price != "") && (!tsbBuyNow.Text.EndsWith(Properties.Settings.Default.Price)))
            {
                tsbBuyNow.Text = tsbBuyNow.Text + " " + Properties.Settings.Default.Price;
            }

            // The grid gets two fixed read-only columns bound to the "tagname" and "tagvalue"
            // fields. With AutoGenerateColumns false, binding a source that has more fields adds
            // no further columns.
            dgMetadata.ColumnCount = 2;
            dgMetadata.Columns[0].Name = "colTagName";
            dgMetadata.Columns[0].DataPropertyName = "tagname";
            dgMetadata.Columns[0].HeaderText = TranslateHelper.Translate("Tag Name");
            dgMetadata.Columns[0].ReadOnly = true;
            dgMetadata.Columns[1].Name = "colTagValue";
            dgMetadata.Columns[1].HeaderText = TranslateHelper.Translate("Tag Value");
            dgMetadata.Columns[1].DataPropertyName = "tagvalue";
            dgMetadata.Columns[1].ReadOnly = true;
            dgMetadata.AutoGenerateColumns = false;

            mnuSortDescending.Checked = Properties.Settings.Default.SortDescendingOrder;

            // FFMPEG64Bit picks the ffmpeg build. A value of 0 follows the bitness of the OS, 1
            // forces the 64-bit build and 2 forces the 32-bit build. Any other value calls neither
            // finder.
            if (Properties.Settings.Default.FFMPEG64Bit == 0)
            {
                if (Environment.Is64BitOperatingSystem)
                {
                    FindFFMpeg64Builds(null, null);

                }
                else
                {
                    FindFFMpeg32Builds(null, null);
                }
            }
            else if (Properties.Settings.Default.FFMPEG64Bit == 1)
            {
                // 64-bit            
                FindFFMpeg64Builds(null, null);
            }
            else if (Properties.Settings.Default.FFMPEG64Bit == 2)
            {
                FindFFMpeg32Builds(null, null);
            }
        }

        /// <summary>
        /// Clearing every item before checking the sender leaves exactly one item checked. Clicking
        /// the item that is already checked keeps it checked, so once a choice exists the group is
        /// never empty.
        /// </summary>
        private void RadioButtonHandler(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem mnu in this.whenFinishedToolStripMenuItem.DropDownItems)
            {
                mnu.Checked = false;                
            }
            ToolStripMenuItem mnuUnchecked = (ToolStripMenuItem)sender;
            mnuUnchecked.Checked = true;
        }

        /// <summary>
        /// Startup handler: the whole form setup finishes before the update check begins.
        /// </summary>
        private void InitAppStartup(object sender, EventArgs e)
        {
            InitSetup_Impl();
            UpdateHelper.InitializeCheckVersion();
        }

        /// <summary>
        /// A stored -1 marks a size or position that was never saved, and that value keeps the
        /// designer default. Restored values are then clamped: size is raised to at least 300 by
        /// 300, and negative Top or Left becomes 0. For example, a saved Left of -1600 ends up as
        /// 0.
        /// </summary>
        private void RestoreWindowPosition()
        {
            if (Properties.Settings.Default.Maximized)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                if (Properties.Settings.Default.Width != -1)
                {
                    this.Width = Properties.Settings.Default.Width;
                }
                if (Properties.Settings.Default.Height != -1)
                {
                    this.Height = Properties.Settings.Default.Height;
                }
                if (Properties.Settings.Default.Left != -1)
                {
                    // A saved position is kept; the designer's CenterScreen would move the form on Show.
                    this.StartPosition = FormStartPosition.Manual;
                    this.Left = Properties.Settings.Default.Left;
                }
                if (Properties.Settings.Default.Top != -1)
                {
                    this.Top = Properties.Settings.Default.Top;
                }
            }

            // These clamps also run on the maximized path, but only against the bounds the form
            // already has.
            if (this.Width < 300)
            {
                this.Width = 300;
            }
            if (this.Height < 300)
            {
                this.Height = 300;
            }
            if (this.Top < 0)
            {
                this.Top = 0;
            }
            if (this.Left < 0)
            {
                this.Left = 0;
            }

            // Show, BringToFront and Visible bring the window up and raise it here, during setup,
            // before the rest of InitSetup_Impl runs.
            base.Show();
            this.BringToFront();
            this.Visible = true;
        }

        /// <summary>
        /// The bounds are stored even when the form is maximized, and then they are the maximized
        /// bounds. This does no harm, because on restore Maximized = true skips all four bound
        /// values.
        /// </summary>
        private void SaveWindowPosition()
        {
            Properties.Settings.Default.Maximized = WindowState == FormWindowState.Maximized;
            Properties.Settings.Default.Left = this.Left;
            Properties.Settings.Default.Top = this.Top;
            Properties.Settings.Default.Width = this.Width;
            Properties.Settings.Default.Height = this.Height;
            Properties.Settings.Default.Save();
        }

        private void SetControlsEnabled(bool enabled)
        {
            pnlPlayer.Enabled = enabled;
            btnPlay.Enabled = enabled;
        }

        /// <summary>
        /// WasInFormClosing makes the handler run only once per form. A second close attempt
        /// returns at once and does not prompt or save again.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WasInFormClosing)
            {
                return;
            }

            WasInFormClosing = true;

            // When ca5e09447cb901b5323146f133c4c5c85 is false, frmPurchase.RenMove is true and the
            // message is not License_Expired, a frmPurchase is created. It is shown modally only
            // when frmPurchase.Datefrom is non-empty, and it comes before any settings are saved.
            if (!ca5e09447cb901b5323146f133c4c5c85)
            {
                if (frmPurchase.RenMove && frmPurchase.Msg != DisplayMessageType1.License_Expired)
                {
                    frmPurchase frm;
                    if (frmPurchase.Datefrom != "")
                    {
                        frm = new frmPurchase(frmPurchase.Msg, frmPurchase.Datefrom, frmPurchase.Datelast);
                        DialogResult drslt = frm.ShowDialog();
                    }
                    else
                    {
                        frm = new frmPurchase(frmPurchase.Msg);
                    }
                }
            }

            // Records the position of the first checked item, or -1 when none is checked, which
            // matches the sentinel read at startup.
            int whenFinishedIndex = -1;
            for (int i = 0; i < whenFinishedToolStripMenuItem.DropDownItems.Count; i++)
            {
                ToolStripMenuItem mnu = (ToolStripMenuItem)whenFinishedToolStripMenuItem.DropDownItems[i];
                if (mnu.Checked)
                {
                    whenFinishedIndex = i;
                    break;
                }
            }

            Properties.Settings.Default.WhenFinishedIndex = whenFinishedIndex;
            Properties.Settings.Default.Save();
            SaveWindowPosition();
        }

        /// <summary>
        /// Each kill sits in its own empty catch, so a process that was never started or has
        /// already exited does not stop the rest of the cleanup.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                psFFMpeg.Kill();
            }
            catch
            {
            }

            try
            {
                Player.ps.Kill();
            }
            catch
            {
            }

            // Each file is deleted inside its own try, so a locked or missing file is skipped and
            // the remaining files are still tried.
            for (int i = 0; i < Module.TempFiles.Count; i++)
            {
                try
                {
                    if (File.Exists(Module.TempFiles[i]))
                    {
                        File.Delete(Module.TempFiles[i]);
                    }
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// SilentAddErr is cleared before the import. Any text left in it after
        /// PlaylistHelper.InitOpenPlayList returns is shown in a single error dialog.
        /// </summary>
        private void mnuOpenPlaylist_Click(object sender, EventArgs e)
        {
            SilentAddErr = "";
            openFileDialog.Filter = "Playlist Files (*.m3u;*.m3u8;*.pls;*.xspf;*.asx;*.txt;*.csv)|*.m3u;*.m3u8;*.pls;*.xspf;*.asx;*.txt;*.csv|All Files (*.*)|*.*";
            openFileDialog.FilterIndex = 0;
            openFileDialog.FileName = "";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                PlaylistHelper.InitOpenPlayList(openFileDialog.FileName);
                if (SilentAddErr != "")
                {
                    frmError frm = new frmError(TranslateHelper.Translate("Error while opening Playlist !"), SilentAddErr);
                    DialogResult drslt = frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The import dialog only gathers the file path. The same form instance then performs the
        /// import after OK.
        /// </summary>
        private void mnuImportCSV_Click(object sender, EventArgs e)
        {
            frmImportCSV frm = new frmImportCSV();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                frm.ImportCSV(frm.txtFilepath.Text);
            }
        }

        private void mnuImportExcel_Click(object sender, EventArgs e)
        {
            frmImportExcel frm = new frmImportExcel();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                frm.ImportListExcel(frm.txtFilepath.Text);
            }
        }

        /// <summary>
        /// Builds the current list as one path per line and lets the user edit it. On OK, dt is
        /// cleared and each line is passed to AddFile in order, so the edited text replaces the
        /// whole list.
        /// </summary>
        private void mnuEditList_Click(object sender, EventArgs e)
        {
            string current_list = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                FFMPEGInfo ffmpInfo = (FFMPEGInfo)dt.Rows[i]["videoinfo"];
                current_list += ffmpInfo.Filepath + "\r\n";
            }
            frmMultipleFiles frm = new frmMultipleFiles(false, current_list);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                dt.Rows.Clear();
                for (int i = 0; i < frm.txtFiles.Lines.Length; i++)
                {
                    AddFile(frm.txtFiles.Lines[i]);
                }

            }
        }

        private void mnuMnuJoinerSettings_Click(object sender, EventArgs e)
        {
            JoinArgsHelper jHelper = new JoinArgsHelper(dt);
            JoinArgs jArgs = null;

            BatchJoinArgs.Add(jArgs);
        }

        private void mnuMnuPasteURLs_Click(object sender, EventArgs e)
        {

        }

        private void mnuMnuExportURLs_Click(object sender, EventArgs e)
        {

        }

        private void mnuMnuExportList_Click(object sender, EventArgs e)
        {

        }

        private void mnuMnuResetEncoderConfiguration_Click(object sender, EventArgs e)
        {

        }

        private void mnuMnuImportURLs_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// An empty list shows a message and writes nothing. Otherwise each row's path goes on its
        /// own line, in grid order.
        /// </summary>
        private void mnuExportList_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0)
            {
                Module.MsgSuccess("Current Selection is Empty !");
                return;
            }
            openFileDialog.FileName = "";
            saveFileDialog.FileName = "";
            saveFileDialog.Filter = "Text Files (*.txt)|*.txt";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // UTF-8 with its byte order mark keeps every path character, and Open Playlist
                // reads the mark back.
                using (StreamWriter outfile = new StreamWriter(saveFileDialog.FileName, false, System.Text.Encoding.UTF8))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        FFMPEGInfo ffmpInfo = (FFMPEGInfo)dt.Rows[i]["videoinfo"];
                        outfile.WriteLine(ffmpInfo.Filepath);
                    }
                }
            }
        }


        /// <summary>
        /// The target file is asked for first, then the output format. Cancelling the format dialog
        /// returns before the StreamWriter is created, so no file is written.
        /// </summary>
        private void mnuExportInstantJoin_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0)
            {
                Module.MsgSuccess("Current Selection is Empty !");
                return;
            }
            saveFileDialog.FileName = "";
            saveFileDialog.Filter = "Text Files (*.txt)|*.txt";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The join is built as the Join button builds it, in the output format chosen here.
                using (frmOutputFormat f = new frmOutputFormat())
                {
                    if (f.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    using (StreamWriter outfile = new StreamWriter(saveFileDialog.FileName, false, System.Text.Encoding.UTF8))
                    {
                        JoinArgsHelper jHelper = new JoinArgsHelper(dt);
                        Properties.Settings s = Properties.Settings.Default;
                        // GetJoinArgs receives the chosen format's extension and its ffmpeg
                        // parameters, with the saved additional parameters appended after a space.
                        // Every other argument comes straight from the saved settings, and the
                        // metadata table comes from frmMetadata.dtMetadata.
                        JoinArgs jArgs = jHelper.GetJoinArgs(f.Extension, f.FFMpegParameters + " " + s.OFAdditionalParameters, s.OF1stPassParameters, s.OF2ndPassParameters,
                            s.OFVideoBitrate, s.OFFrameRate, s.OFVideoSize, s.OFAspectRatio, s.OFTwoPass, s.OFDeinterlace, s.OFAudioBitrate,
                            s.OFVBR, s.OFVBRQuality, s.OFSampleRate, s.OFAudioChannels, s.OFVolume, s.OFAudioNormalize, s.OFMute, s.CopyMetadataFromAudio,
                            s.FadeIn, s.FadeOut, s.OFCrossFade, s.OFCrossFadeFirstLastFade, s.FadeInSecondsVal, s.FadeOutSecondsVal, s.OFCrossFadeSecondsVal,
                            s.OFReplaceAudio, s.OFMixAudio, s.OFMixVolume, s.OFMixAudioFIle, null, null, s.OFQuickJoin, s.OFAudioEffectsArgs, s.CopyMetadataFromAudioIndex,
                            frmMetadata.dtMetadata, s.CopyMetadataFromAudioFile, s.CopyMetadataAudioFile, s.MetadataID3v2, s.MetadataID3v2_3,
                            s.OFAddSilence, s.OFAddSilenceBeginning, s.OFAddSilenceSeconds);
                        // The file begins with a blank line, followed by the joined argument
                        // lines.
                        outfile.WriteLine();
                        // Each ffmpeg step is one line of arguments that already ends with its output file.
                        outfile.WriteLine(string.Join(Environment.NewLine, jArgs.Args));
                    }
                }
            }
        }

        private void mnuOutputFilepath_Click(object sender, EventArgs e)
        {
            frmOutputFilepath frm = new frmOutputFilepath();
            frm.ShowDialog();
        }

        /// <summary>
        /// Sums each row's "durationmsecs" in milliseconds. Two rows of 90000 and 45500 give
        /// 135500, and an empty list gives 0.
        /// </summary>
        public int CurrentTotalJoinDuration
        {
            get
            {
                int sum = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int duration = (int)dt.Rows[i]["durationmsecs"];
                    sum += duration;
                }
                return sum;
            }
        }

        /// <summary>
        /// Returns the path of the first row, or an empty string when the list is empty.
        /// </summary>
        public string CurrentFirstFilepath
        {
            get
            {
                if (dt.Rows.Count > 0)
                {
                    FFMPEGInfo ffmpInfo = (FFMPEGInfo)dt.Rows[0]["videoinfo"];
                    return ffmpInfo.Filepath;
                }
                else
                    return "";
            }
        }

        private void mnuFileSizeEncoderSettings_Click(object sender, EventArgs e)
        {
            frmFileSizeBitrates frm = new frmFileSizeBitrates();
            frm.ShowDialog();
        }

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            frmOptions frm = new frmOptions();
            frm.ShowDialog();
        }

        private void mnuBatchJoin_Click(object sender, EventArgs e)
        {
            frmBatchJoin frm = new frmBatchJoin();
            frm.ShowDialog();
            this.Enabled = true; //grab focus
        }

        /// <summary>
        /// Adds one row to the batch table. Its "joinvideos" holds every current path, each
        /// followed by a newline, and its "outputfile" is ExplicitOutputFilepath. An empty list
        /// still adds a row, with an empty path string.
        /// </summary>
        private void mnuAddToBatch_Click(object sender, EventArgs e)
        {
            DataRow dr = frmBatchJoin.dt.NewRow();
            string filepaths = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                FFMPEGInfo ffmpInfo = (FFMPEGInfo)dt.Rows[i]["videoinfo"];
                filepaths += ffmpInfo.Filepath + Environment.NewLine;
            }
            dr["joinvideos"] = filepaths; 
            dr["outputfile"] = ExplicitOutputFilepath;
            frmBatchJoin.dt.Rows.Add(dr);
        }

        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            dgFiles.SelectAll();
        }

        private void mnuSelectNone_Click(object sender, EventArgs e)
        {
            dgFiles.ClearSelection();
        }

        /// <summary>
        /// Flips each row's selection separately, so selected rows become unselected and the rest
        /// become selected.
        /// </summary>
        private void mnuInvertSelection_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgFiles.Rows.Count; i++)
            {
                dgFiles.Rows[i].Selected = !dgFiles.Rows[i].Selected;
            }
        }

        /// <summary>
        /// Stops both timer1 and timer2 on its first tick.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            timer1.Enabled = false;
        }


        /// <summary>
        /// Closing the main window ends the program through FormClosing and FormClosed, so window
        /// position and the When Finished choice are saved, child processes are killed and temp
        /// files are deleted.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Runs TagHelper.DoReplaceFix_AudioMP3Tag, then disables timer3 so this happens once per
        /// enable.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            TagHelper.DoReplaceFix_AudioMP3Tag();
            timer3.Enabled = false;
        }


        /// <summary>
        /// Passes GLB.URLPurchaseHome to Process.Start, which opens it with the system's default
        /// handler.
        /// </summary>
        private void lnkPurchase_Click(object sender, EventArgs e)
        {
            Process p = Process.Start(GLB.URLPurchaseHome);
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            frmAdeia frm = new frmAdeia();
            frm.ShowDialog();
        }
    }
}
