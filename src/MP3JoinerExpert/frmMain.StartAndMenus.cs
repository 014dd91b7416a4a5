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
        private void InitSetup_Impl()
        {
            // Every fragment starts or ends with a space, so the options stay separated after
            // concatenation. The string ends with -ss at time code 0.
            c9f5ca7725ccf4c892279f1592231abb7 = " -nofs  -noquiet " +
                                " -osdlevel 0 -identify -slave -volume 0 ";
            c9f5ca7725ccf4c892279f1592231abb7 += "-nomouseinput -sub-fuzziness 1 ";
            c9f5ca7725ccf4c892279f1592231abb7 += " -vo direct3d -ao dsound ";
            c9f5ca7725ccf4c892279f1592231abb7 = c9f5ca7725ccf4c892279f1592231abb7 + " -ss " + VideoPlayerHelper.TimeCode(0);

            IntPtr intPtrWHandle = (IntPtr)this.Handle;

            Text = Module.AppName;

            InitLanguageConstantHelper langHelper = new InitLanguageConstantHelper();
            langHelper.InitLanguageHelper(c65ed314a5526a664432c2809fb63d160);

            // These items are added in a fixed order, and their position is what gets persisted as
            // WhenFinishedIndex. Inserting or reordering items changes which action a saved index
            // selects.
            ToolStripItem mnuItem1 = whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Shutdown"));
            ToolStripItem mnuItem2 = whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Sleep"));
            ToolStripItem mnuItem3 = whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Hibernate"));
            ToolStripItem mnuItem4 = whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Logoff"));
            ToolStripItem mnuItem5 = whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Lock Workstation"));
            ToolStripItem mnuItem6 = whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Restart"));
            whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Exit Application"));
            ToolStripItem mnuItem8 = whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Explore Output Video"));
            ToolStripItem mnuItem9 = whenFinishedToolStripMenuItem.DropDownItems.Add(TranslateHelper.Translate("Do Nothing"));

            // The foreach casts every drop-down item to ToolStripMenuItem, so adding a separator
            // or any other item type here would throw.
            foreach (ToolStripMenuItem mnu in whenFinishedToolStripMenuItem.DropDownItems)
            {
                mnu.Click += new EventHandler(this.RadioButtonHandler);
            }

            if (Properties.Settings.Default.WhenFinishedIndex != -1)
            {
                // The stored index must lie within the nine items added above. An index past the
                // end throws. -1 means no choice was saved, so nothing starts checked.
                ToolStripMenuItem mnu = (ToolStripMenuItem)whenFinishedToolStripMenuItem.DropDownItems[Properties.Settings.Default.WhenFinishedIndex];
                mnu.Checked = true;
            }

            //-------------------------------

            RestoreWindowPosition();

            InitFFMpegType();
            SetControlsEnabled(false);

            VideoHelper.Init_X64CodecConstants();
            VideoHelper.Init_CodecConstants();

            c7d54fe361b7a849236a0ce0730b1fe75 = new VideoPlayer(cf32f6c988bfbb82dcf5abe75ed0f5b33,
                                      c06393cb875fcf2d300fb4287948dcde9,
                                      ca29e4315f2a036b7ee7b3384c9bba00a,
                                      c73bc65739b59bb097961827c652bf8fe,
                                      cf01ff27f1f291aefc17b93f98eb8b7ea,
                                      c96313cab18e2fe8a475be6c1730d585c,
                                      c81c669601c853d2ccc99ac992ad29e55,
                                      c2290273dc551314bb4e5be37b9ea8d2b, null);

            this.AllowDrop = true; //super important when you run the app by drag/drop your videos.
            this.DragDrop += new DragEventHandler(Form_DragDrop);
            this.DragOver += new DragEventHandler(Form_DragOver);
            this.DragEnter += new DragEventHandler(Form_DragEnter);
            
            cc94ca644bb8b5c638f5bc19f392920bf.Visible = frmPurchase.RenMove;

            // The EndsWith check keeps the price from being appended twice. An empty Price leaves
            // the text unchanged.
            if ((Properties.Settings.Default.Price != "") && (!c8f048b1a8d3f4c980797379420fbe102.Text.EndsWith(Properties.Settings.Default.Price)))
            {
                c8f048b1a8d3f4c980797379420fbe102.Text = c8f048b1a8d3f4c980797379420fbe102.Text + " " + Properties.Settings.Default.Price;
            }

            // AutoGenerateColumns is false, so only these two columns appear. Their
            // DataPropertyName values must match the tagname and tagvalue columns of the bound
            // data.
            cc2dbb9ce879277a3c8778f9558f29701.ColumnCount = 2;
            cc2dbb9ce879277a3c8778f9558f29701.Columns[0].Name = "colTagName";
            cc2dbb9ce879277a3c8778f9558f29701.Columns[0].DataPropertyName = "tagname";
            cc2dbb9ce879277a3c8778f9558f29701.Columns[0].HeaderText = TranslateHelper.Translate("Tag Name");
            cc2dbb9ce879277a3c8778f9558f29701.Columns[0].ReadOnly = true;
            cc2dbb9ce879277a3c8778f9558f29701.Columns[1].Name = "colTagValue";
            cc2dbb9ce879277a3c8778f9558f29701.Columns[1].HeaderText = TranslateHelper.Translate("Tag Value");
            cc2dbb9ce879277a3c8778f9558f29701.Columns[1].DataPropertyName = "tagvalue";
            cc2dbb9ce879277a3c8778f9558f29701.Columns[1].ReadOnly = true;
            cc2dbb9ce879277a3c8778f9558f29701.AutoGenerateColumns = false;

            c9a7d280efc37e7fe3e1d76124521a0bf.Checked = Properties.Settings.Default.SortDescendingOrder;

            // 0 picks the build by OS bitness, 1 forces 64-bit and 2 forces 32-bit. Any other
            // value searches for no build at all.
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
        } //end sub

        /// <summary>
        /// This makes the menu act as a radio group, leaving exactly the clicked item checked.
        /// Clicking the already checked item keeps it checked.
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

        private void InitAppStartup(object sender, EventArgs e)
        {
            InitSetup_Impl();
            UpdateHelper.InitializeCheckVersion();
        }

        private void RestoreWindowPosition()
        {
            if (Properties.Settings.Default.Maximized)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                // Each of the four values uses -1 as "never saved" and is applied on its own, so a
                // partial set keeps designer defaults for the rest.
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

            // This clamp runs after restoring, and also when maximized. A stored size below 300
            // (e.g. Width 120) becomes 300, and a negative Top or Left becomes 0.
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

            // The form becomes visible here, before the FFmpeg lookup and the rest of
            // InitSetup_Impl run.
            base.Show();
            this.BringToFront();
            this.Visible = true;
        }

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
            c6cfa62804c774f79ab6ab10d40cbfeab.Enabled = enabled;
            ca29e4315f2a036b7ee7b3384c9bba00a.Enabled = enabled;
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag makes the purchase dialog and the settings save run at most once per form,
            // even if FormClosing is raised again.
            if (WasInFormClosing)
            {
                return;
            }

            WasInFormClosing = true;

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

            // This stays -1 when nothing is checked, and InitSetup_Impl reads -1 back as no
            // selection.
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

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Kill throws if the process never started, has already exited or is null. Each
                // Kill has its own try, so one failure neither skips the other nor blocks closing.
                psFFMpeg.Kill();
            }
            catch
            {
            }

            try
            {
                c7d54fe361b7a849236a0ce0730b1fe75.ps.Kill();
            }
            catch
            {
            }

            // Each delete has its own try, so a locked or vanished file is skipped and the
            // remaining temp files are still attempted. The processes are stopped before this
            // loop.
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


        private void mnuMnuOpenPlaylist_Click_1(object sender, EventArgs e)
        {
            // This must be cleared before opening, so that errors collected by InitOpenPlayList
            // are only those from this playlist. Any error text found afterwards is shown in one
            // dialog.
            SilentAddErr = "";
            c1591b7fe70949482061e9c6819641f87.Filter = "Playlist Files (*.m3u;*.m3u8;*.pls;*.xspf;*.asx;*.txt;*.csv)|*.m3u;*.m3u8;*.pls;*.xspf;*.asx;*.txt;*.csv|All Files (*.*)|*.*";
            c1591b7fe70949482061e9c6819641f87.FilterIndex = 0;
            c1591b7fe70949482061e9c6819641f87.FileName = "";
            if (c1591b7fe70949482061e9c6819641f87.ShowDialog() == DialogResult.OK)
            {
                PlaylistHelper.InitOpenPlayList(c1591b7fe70949482061e9c6819641f87.FileName);
                if (SilentAddErr != "")
                {
                    frmError frm = new frmError(TranslateHelper.Translate("Error while opening Playlist !"), SilentAddErr);
                    DialogResult drslt = frm.ShowDialog();
                }
            }
        }

        private void mnuMnuOpenCSV_Click(object sender, EventArgs e)
        {
            frmImportCSV frm = new frmImportCSV();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                bool retVal = frm.ImportCSV(frm.txtFilepath.Text);
            }
        }

        private void mnuMnuOpenExcel_Click(object sender, EventArgs e)
        {
            frmImportExcel frm = new frmImportExcel();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                frm.ImportListExcel(frm.txtFilepath.Text);
            }
        }

        private void mnuMnuClearList_Click(object sender, EventArgs e)
        {
            // Each path is followed by CRLF, so the text handed to the dialog ends with a line
            // break.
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
                // The rows were cleared first, so the dialog text becomes the whole new list, in
                // line order. Every line, blank ones included, is passed to AddFile.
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



        private void mnuMnuExportSelectedPlaylist_Click(object sender, EventArgs e)
        {
            // An empty list is refused before the save dialog opens, so no empty file is created.
            if (dt.Rows.Count == 0)
            {
                Module.MsgSuccess("Current Selection is Empty !");
                return;
            }
            c1591b7fe70949482061e9c6819641f87.FileName = "";
            cb456eae5aa8e27c2fbec7ccd20d9f3db.FileName = "";
            cb456eae5aa8e27c2fbec7ccd20d9f3db.Filter = "Text Files (*.txt)|*.txt";
            if (cb456eae5aa8e27c2fbec7ccd20d9f3db.ShowDialog() == DialogResult.OK)
            {
                // UTF-8 with its byte order mark keeps every path character, and Open Playlist
                // reads the mark back.
                using (StreamWriter outfile = new StreamWriter(cb456eae5aa8e27c2fbec7ccd20d9f3db.FileName, false, System.Text.Encoding.UTF8))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        FFMPEGInfo ffmpInfo = (FFMPEGInfo)dt.Rows[i]["videoinfo"];
                        outfile.WriteLine(ffmpInfo.Filepath);
                    }
                }
            }
        }


        private void mnuMnuExportSelectedinstantJoinAndExit_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0)
            {
                Module.MsgSuccess("Current Selection is Empty !");
                return;
            }
            cb456eae5aa8e27c2fbec7ccd20d9f3db.FileName = "";
            cb456eae5aa8e27c2fbec7ccd20d9f3db.Filter = "Text Files (*.txt)|*.txt";
            if (cb456eae5aa8e27c2fbec7ccd20d9f3db.ShowDialog() == DialogResult.OK)
            {
                // The join is built as the Join button builds it, in the output format chosen here.
                using (frmOutputFormat f = new frmOutputFormat())
                {
                    if (f.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    using (StreamWriter outfile = new StreamWriter(cb456eae5aa8e27c2fbec7ccd20d9f3db.FileName, false, System.Text.Encoding.UTF8))
                    {
                        JoinArgsHelper jHelper = new JoinArgsHelper(dt);
                        string strExpandedFilepaths = "";
                        Properties.Settings s = Properties.Settings.Default;
                        JoinArgs jArgs = jHelper.GetJoinArgs(f.Extension, f.FFMpegParameters + " " + s.OFAdditionalParameters, s.OF1stPassParameters, s.OF2ndPassParameters,
                            s.OFVideoBitrate, s.OFFrameRate, s.OFVideoSize, s.OFAspectRatio, s.OFTwoPass, s.OFDeinterlace, s.OFAudioBitrate,
                            s.OFVBR, s.OFVBRQuality, s.OFSampleRate, s.OFAudioChannels, s.OFVolume, s.OFAudioNormalize, s.OFMute, s.CopyMetadataFromAudio,
                            s.FadeIn, s.FadeOut, s.OFCrossFade, s.OFCrossFadeFirstLastFade, s.FadeInSecondsVal, s.FadeOutSecondsVal, s.OFCrossFadeSecondsVal,
                            s.OFReplaceAudio, s.OFMixAudio, s.OFMixVolume, s.OFMixAudioFIle, null, null, s.OFQuickJoin, s.OFAudioEffectsArgs, s.CopyMetadataFromAudioIndex,
                            frmMetadata.dtMetadata, s.CopyMetadataFromAudioFile, s.CopyMetadataAudioFile, s.MetadataID3v2, s.MetadataID3v2_3,
                            s.OFAddSilence, s.OFAddSilenceBeginning, s.OFAddSilenceSeconds);
                        outfile.WriteLine();
                        // Each ffmpeg step is one line of arguments that already ends with its output file.
                        outfile.WriteLine(string.Join(Environment.NewLine, jArgs.Args) + strExpandedFilepaths);
                    }
                }
            }
        }

        private void mnuMnuPageSetup_Click(object sender, EventArgs e)
        {
            frmOutputFilepath frm = new frmOutputFilepath();
            DialogResult drslt = frm.ShowDialog();
        }

        /// <summary>
        /// The total is in milliseconds and is summed in an int. For example, 3 files of 60000 ms
        /// give 180000. Past 2,147,483,647 ms (about 24.8 days) the sum wraps to a negative value.
        /// Each row's durationmsecs must hold a boxed int, or the cast throws.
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

        public string CurrentFirstFilepath
        {
            get
            {
                // An empty list yields an empty string rather than an exception.
                if (dt.Rows.Count > 0)
                {
                    FFMPEGInfo ffmpInfo = (FFMPEGInfo)dt.Rows[0]["videoinfo"];
                    return ffmpInfo.Filepath;
                }
                else
                    return "";
            }
        }

        private void mnuMnuFileSizeEncoderSettings_Click(object sender, EventArgs e)
        {
            frmFileSizeBitrates frm = new frmFileSizeBitrates();
            DialogResult drslt = frm.ShowDialog();
        }

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            frmOptions frm = new frmOptions();
            frm.ShowDialog();
        }

        private void mnuMnuBatchJoin_Click(object sender, EventArgs e)
        {
            frmBatchJoin frm = new frmBatchJoin();
            frm.ShowDialog();
            this.Enabled = true; //grab focus
        }

        private void btnPurchaseFlag_Click(object sender, EventArgs e)
        {
            // The new batch row takes the current list's paths, each followed by
            // Environment.NewLine, plus the explicit output path. The current list itself is left
            // unchanged.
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

        private void menuItem18_Click(object sender, EventArgs e)
        {
            dgVideo.SelectAll();
        }

        private void menuItem19_Click(object sender, EventArgs e)
        {
            dgVideo.ClearSelection();
        }

        /// <summary>
        /// This inverts the selection of every row, so selected rows become unselected and the rest
        /// become selected.
        /// </summary>
        private void menuItem20_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgVideo.Rows.Count; i++)
            {
                dgVideo.Rows[i].Selected = !dgVideo.Rows[i].Selected;
            }
        }

        /// <summary>
        /// On the first tick this stops both timers, so it acts as a one-shot.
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
        private void menuItem2_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// The timer fires once and is then disabled. If the fix throws, the disable is skipped and
        /// the timer fires again.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            TagHelper.DoReplaceFix_AudioMP3Tag();
            timer3.Enabled = false;
        }


        private void lnkPurchase_Click(object sender, EventArgs e)
        {
            Process p = Process.Start(GLB.URLPurchaseHome);
        }

        private void mnuMnuAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAdeia frm = new frmAdeia();
            DialogResult drslt = frm.ShowDialog();
        }
    } //end class
} //end namespace
