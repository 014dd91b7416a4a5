/*
 * Joins the listed audio files by running a chain of FFmpeg steps, and handles pause, resume,
 * progress display, album art and cleanup. While a join runs, the join button handler acts as a
 * pause/resume toggle. Otherwise it asks for an output format, builds the FFmpeg argument list
 * from the input table and saved settings, and passes it to RunJoinSteps, which runs the steps one
 * at a time on the shared psFFMpeg process through bwConvert. The flags ConversionStarted,
 * ConversionPaused and ConversionStopped, together with errstr, steer both methods. The finally
 * block restores the form and, once arguments exist, deletes temporary files and reports errors.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using MP3JoinerExpert.Properties;

namespace MP3JoinerExpert {
    public partial class frmMain : CustomForm {

        /// <summary>
        /// This one handler has three roles, chosen by the shared flags: pause a running join,
        /// resume a paused one, or start a new join. During a join, RunJoinSteps pumps messages
        /// with DoEvents, so a second call can arrive here and take the pause branch.
        /// </summary>
        public void tsbJoinAudios_Click(object sender, EventArgs e) {
            string ext = ".mp4";

            string FFMpegOutputArgs = " ";

            JoinArgs joinArgs = null;

            // Pausing suspends the FFmpeg process and stops the progress timers. If the process
            // has already exited, nothing changes, but the call still returns without starting a
            // new join.
            if(ConversionStarted) {
                if(!psFFMpeg.HasExited) {
                    ProcessHelper.SuspendProcess(psFFMpeg.Id);

                    ConversionPaused = true;
                    ConversionStarted = false;
                    timProgress.Enabled = false;

                    if(frmProgress.Instance != null) {
                        frmProgress.Instance.btnPause.Image = Resources.merge_24;
                        frmProgress.Instance.btnPause.Text = TranslateHelper.Translate("Resume");
                        frmProgress.Instance.timTime.Enabled = false;
                    }

                }
                return;

            } else if(ConversionPaused) {
                ConversionStarted = true;
                ConversionPaused = false;
                timProgress.Enabled = true;
                ProcessHelper.ResumeProcess(psFFMpeg.Id);
                if(frmProgress.Instance != null) {
                    frmProgress.Instance.btnPause.Image = Resources.media_pause;
                    frmProgress.Instance.btnPause.Text = TranslateHelper.Translate("Pause");
                    frmProgress.Instance.timTime.Enabled = true;
                }
                return;
            }

            try {
                // These flags are set before the dialog runs. Even if the dialog is cancelled, the
                // finally block still runs: it resets ConversionStarted and re-enables the form,
                // and it skips cleanup because joinArgs is still null.
                ConversionStopped = false;
                ConversionStarted = true;

                errstr = "";
                CompletedSecs = 0;
                // Names this click's output once it is known, so that When Finished never acts on
                // an earlier join's file.
                FirstOutputFile = "";

                using(frmOutputFormat f = new frmOutputFormat()) {
                    if(f.ShowDialog() == DialogResult.Cancel) return;

                    ext = f.Extension;
                    // The format's own FFmpeg parameters and the saved extra parameters are joined
                    // with one space. Both go into every step that GetJoinArgs builds.
                    FFMpegOutputArgs = f.FFMpegParameters + " " + Settings.Default.OFAdditionalParameters;
                }

                // The helper reads the input table dt. Each of its rows holds an FFMPEGInfo under
                // "videoinfo", as the album-art branch below relies on.
                JoinArgsHelper jah = new JoinArgsHelper(dt);

                DrawTextArgs dtf = null;
                OverlayArgs oa = new OverlayArgs {
                    Overlay = Settings.Default.OFOverlay,
                    OverlayImageFile = Settings.Default.OFOverlayImageFile,
                    OverlayX = Settings.Default.OFOverlayX,
                    OverlayY = Settings.Default.OFOverlayY
                };

                joinArgs = jah.GetJoinArgs(ext, FFMpegOutputArgs, Settings.Default.OF1stPassParameters, Settings.Default.OF2ndPassParameters,
                    Settings.Default.OFVideoBitrate, Settings.Default.OFFrameRate, Settings.Default.OFVideoSize, Settings.Default.OFAspectRatio,
                    Settings.Default.OFTwoPass, Settings.Default.OFDeinterlace, Settings.Default.OFAudioBitrate,
                    Settings.Default.OFVBR, Settings.Default.OFVBRQuality, Settings.Default.OFSampleRate, Settings.Default.OFAudioChannels,
                    Settings.Default.OFVolume, Settings.Default.OFAudioNormalize, Settings.Default.OFMute,
                    Settings.Default.CopyMetadataFromAudio,
                    Settings.Default.FadeIn, Settings.Default.FadeOut, Settings.Default.OFCrossFade, Settings.Default.OFCrossFadeFirstLastFade,
                    Settings.Default.FadeInSecondsVal, Settings.Default.FadeOutSecondsVal, Settings.Default.OFCrossFadeSecondsVal,
                    Settings.Default.OFReplaceAudio, Settings.Default.OFMixAudio, Settings.Default.OFMixVolume, Settings.Default.OFMixAudioFIle,
                    dtf, oa, Settings.Default.OFQuickJoin, Settings.Default.OFAudioEffectsArgs, Settings.Default.CopyMetadataFromAudioIndex,
                    frmMetadata.dtMetadata, Settings.Default.CopyMetadataFromAudioFile, Settings.Default.CopyMetadataAudioFile, Settings.Default.MetadataID3v2, Settings.Default.MetadataID3v2_3,
                    Settings.Default.OFAddSilence, Settings.Default.OFAddSilenceBeginning, Settings.Default.OFAddSilenceSeconds);


                // A JoinFile of "-1" means the output name caused the join to be skipped.
                // Returning here still reaches the finally block, which deletes any temp files but
                // shows no report, because it checks the same "-1".
                if(joinArgs.JoinFile == "-1") {
                    Module.MsgSuccess("Operation Skipped because of Output Filename.");
                    return;
                }

                
                // If the directory cannot be created, errstr is set and the method returns. In the
                // finally block FirstOutputFile is still "", so File.Exists fails and the report
                // reads "Operation completed with Errors !" rather than the produced-file message.
                if(!Directory.Exists(Path.GetDirectoryName(joinArgs.JoinFile))) {
                    try {
                        Directory.CreateDirectory(Path.GetDirectoryName(joinArgs.JoinFile));

                    } catch {
                        errstr = TranslateHelper.Translate("Error. Could not create Output Join File Directory !");
                        return;
                    }
                }
                

                Console.WriteLine("=====================");
                Console.WriteLine(joinArgs.Args);

                // An old file at the output path is removed first. Later File.Exists checks, both
                // for album art and in the report, therefore reflect only this run.
                FirstOutputFile = joinArgs.JoinFile;
                if(File.Exists(FirstOutputFile)) {
                    File.Delete(FirstOutputFile);
                }

                timProgress.Enabled = true;
                tsProgress.Visible = true;


                frmProgress fp = new frmProgress();
                fp.Show(this);
                fp.timTime.Enabled = true;

                // The main form is disabled until the finally block. The progress window shown
                // just above stays usable.
                this.Enabled = false;

                // The progress bar counts in milliseconds of total output duration. For example, a
                // 90-second join gives a Maximum of 90000.
                fp.progressBar1.Maximum = joinArgs.DurationMsecs;
                fp.progressBar1.Value = 0;

                fp.lblOutputFile.Text = Path.GetFileName(joinArgs.JoinFile);

                // On return, errstr is either empty or holds the error from the step that ended
                // the run. A stopped run leaves through the return below without album art or a
                // report.
                RunJoinSteps(joinArgs);
                if(ConversionStopped) return;



                //******copy metadata and album art */
                if(File.Exists(joinArgs.JoinFile)) {

                    //get metadata from this audio file
                    if(Settings.Default.CopyMetadataFromAudio) {
                        // CopyMetadataFromAudioIndex is 1-based. A setting of 1 reads row 0, the
                        // first listed file.
                        FFMPEGInfo fi = (FFMPEGInfo)dt.Rows[Settings.Default.CopyMetadataFromAudioIndex - 1]["videoinfo"];

                        var art = new FFMpegAlbumArtHelper();
                        bool bOkay = art.WriteAlbumArt(fi.Filepath, joinArgs.JoinFile);
                        if(!bOkay) {
                            errstr = errstr + TranslateHelper.Translate("Error could not write Album Art for Audio File") + " : " + joinArgs.JoinFile;
                        }
                    } else if(Settings.Default.CopyMetadataFromAudioFile) { 
                        
                        var art = new FFMpegAlbumArtHelper();
                        bool bOkay = art.WriteAlbumArt(Settings.Default.CopyMetadataAudioFile, joinArgs.JoinFile);
                        if(!bOkay) {
                            errstr = errstr + TranslateHelper.Translate("Error could not write Album Art for Audio File") + " : " + joinArgs.JoinFile;
                        }

                    } else if(Settings.Default.OFEditMetadata) {

                        // When the album art is set to the input-file marker, the art comes from
                        // AlbumAudioFile. Otherwise the setting is an image path, passed with an
                        // empty source and the flag true.
                        if(Settings.Default.AlbumArtImageFile == FFMpegAlbumArtHelper.SameAsInputFile) {
                            var art = new FFMpegAlbumArtHelper();
                            bool bOkay = art.WriteAlbumArt(Settings.Default.AlbumAudioFile, joinArgs.JoinFile);
                            if(!bOkay) {
                                errstr = errstr + TranslateHelper.Translate("Error could not write Album Art for Audio File") + " : " + joinArgs.JoinFile;
                            }
                        } else {
                            //custom image
                            
                            var art = new FFMpegAlbumArtHelper();
                            bool bOkay = art.WriteAlbumArt("", joinArgs.JoinFile, true, Settings.Default.AlbumArtImageFile);
                            if(!bOkay) {
                                errstr = errstr + TranslateHelper.Translate("Error could not write Album Art for Audio File") + " : " + joinArgs.JoinFile;
                            }
                        }
                    }
                }

                if(ConversionStopped) return;

            } finally {
                //remove temporary files
                timProgress.Enabled = false;

                // These resets run on every exit path, including cancel, skip, stop and
                // exceptions. This leaves the handler ready to start a new join on the next click.
                ConversionProgressTime = 0;
                ConversionStarted = false;
                // The progress window is closed only while it is visible. This avoids closing an
                // instance that is already hidden or closed.
                if(frmProgress.Instance != null && frmProgress.Instance.Visible) {
                    frmProgress.Instance.Close();
                }

                this.Enabled = true;

                if(joinArgs != null) {
                    // Each failed delete adds its own line to errstr. So an otherwise clean run is
                    // still reported as completed with errors if a temp file cannot be removed.
                    for(int i = 0; i < joinArgs.TempFiles.Count; i++) {
                        try {
                            if(File.Exists(joinArgs.TempFiles[i])) {
                                File.Delete(joinArgs.TempFiles[i]);
                            }
                        } catch {
                            errstr = errstr + TranslateHelper.Translate("Error. Could not Delete File") + " : " + joinArgs.TempFiles[i] + "\n\n";
                        }
                    }
                    joinArgs.TempFiles.Clear();

                    if(joinArgs.AudioVolumeFile != string.Empty) {
                        try {
                            if(File.Exists(joinArgs.AudioVolumeFile)) {
                                File.Delete(joinArgs.AudioVolumeFile);
                            }
                        } catch {
                            errstr = errstr + TranslateHelper.Translate("Error. Could not Delete File") + " : " + joinArgs.AudioVolumeFile + "\n\n";
                        }
                    }

                    if(joinArgs.NormalizeFile != string.Empty) {
                        try {
                            if(File.Exists(joinArgs.NormalizeFile)) {
                                File.Delete(joinArgs.NormalizeFile);
                            }
                        } catch {
                            errstr = errstr + TranslateHelper.Translate("Error. Could not Delete File") + " : " + joinArgs.NormalizeFile + "\n\n";
                        }
                    }

                    if(joinArgs.JoinFileWithNoFilter != string.Empty) {
                        try {
                            if(File.Exists(joinArgs.JoinFileWithNoFilter)) {
                                File.Delete(joinArgs.JoinFileWithNoFilter);
                            }
                        } catch {
                            errstr = errstr + TranslateHelper.Translate("Error. Could not Delete File") + " : " + joinArgs.JoinFileWithNoFilter + "\n\n";
                        }
                    }

                    // Unlike the files above, failures to delete the module-wide normalize temp
                    // files are ignored. They never reach errstr.
                    for(int x = 0; x < Module.NormalizeTempFiles.Count; x++) {
                        if(File.Exists(Module.NormalizeTempFiles[x])) {
                            try {
                                File.Delete(Module.NormalizeTempFiles[x]);
                            } catch {
                            }
                        }
                    }
                    Module.NormalizeTempFiles.Clear();

                    // Results are reported only when the run was not stopped or skipped.
                    if(!ConversionStopped && joinArgs.JoinFile != "-1") {

                        // The sound plays only when no step, album-art write or cleanup added to
                        // errstr.
                        if(errstr == string.Empty) {
                            PlaySound();
                        }

                        if(errstr != string.Empty) {
                            // The message depends on whether this run's output file exists.
                            // FirstOutputFile is still "" if the run ended before the output path
                            // was set.
                            if(File.Exists(FirstOutputFile)) {

                                frmError fview = new frmError(TranslateHelper.Translate("Join Video was produced but operation was completed with Errors !"), errstr);
                                fview.ShowDialog(this);

                            } else {

                                frmError fview = new frmError(TranslateHelper.Translate("Operation completed with Errors !"), errstr);
                                fview.ShowDialog(this);
                            }
                        } else {

                            if(Settings.Default.ShowMsgOnSuccess) {
                                Module.MsgSuccess("Operation completed successfully !");
                            }
                        }
                    }
                }

            }
        }



        /// <summary>
        /// Runs the join steps one by one; the Join button and the batch join use it.
        /// </summary>
        internal void RunJoinSteps(JoinArgs joinArgs) {
            // n indexes the matching NormalizeFiles and NormalizeInputFiles entries. It advances
            // once for each placeholder step handled in the branch below.
            int n = 0;
            for(int i = 0; i < joinArgs.Args.Count; i++) {

                // A fresh FFmpeg process is created for each step, before any rewriting.
                // LastFFMpegOutput still holds the previous step's output, and the normalize
                // rewrite reads it.
                CreateFFMpegProcess();

                // Steps holding the max-volume placeholder are filled in from the previous step's
                // output. The step right after NormalizeTotalArgsIndex is left out here because
                // the branch further down handles it.
                if(joinArgs.Args[i].Contains("[REPLACE_MAXVOL]") && i != joinArgs.NormalizeTotalArgsIndex + 1) {
                    joinArgs.Args[i] = JoinArgsHelper.GetNormalizeArgs(joinArgs.Args[i], LastFFMpegOutput);

                    // An empty result drops this step. Every argument string then uses the
                    // normalize input file in place of the normalize file for entry n, and the
                    // loop moves to the next index without running FFmpeg.
                    if(joinArgs.Args[i] == string.Empty) {
                        //try again with new File
                        for(int j = 0; j < joinArgs.Args.Count; j++) {
                            joinArgs.Args[j] = joinArgs.Args[j].Replace(joinArgs.NormalizeFiles[n], joinArgs.NormalizeInputFiles[n]);
                        }
                        n++;
                        continue; //goto next index
                    } else {
                        n++;
                    }
                }

                // Before these marked steps, the file now at JoinFile is moved to the path kept
                // for that step. File.Move throws if JoinFile is missing or the target already
                // exists.
                if(i == joinArgs.AudioVolumeArgsIndex) {
                    File.Move(joinArgs.JoinFile, joinArgs.AudioVolumeFilepath);
                } else if(i == joinArgs.MixAudioArgsIndex) {
                    File.Move(joinArgs.JoinFile, joinArgs.MixAudioFilepath);
                } else if(i == joinArgs.NormalizeTotalArgsIndex && joinArgs.NormalizeTotalArgsIndex != -1) {
                    File.Move(joinArgs.JoinFile, joinArgs.NormalizeTotalFilepath);
                } else if(i == joinArgs.NormalizeTotalArgsIndex + 1 && joinArgs.NormalizeTotalArgsIndex != -1) {
                    // If the total-normalize step cannot be filled in, the file moved aside one
                    // step earlier is moved back to JoinFile. The step is then skipped, so the
                    // join continues with that file.
                    joinArgs.Args[i] = JoinArgsHelper.GetNormalizeArgs(joinArgs.Args[i], LastFFMpegOutput);
                    if(joinArgs.Args[i] == string.Empty) {
                        File.Move(joinArgs.NormalizeTotalFilepath, joinArgs.JoinFile);
                        continue;
                    }
                } else if(i == joinArgs.FirstPassArgsIndex) { //two pass encoding
                    File.Move(joinArgs.JoinFile, joinArgs.TwoPassFilepath);
                }

                psFFMpeg.StartInfo.Arguments = joinArgs.Args[i];

                // The loop spins on DoEvents until the worker finishes. This keeps timers, the
                // progress window and pause clicks working, but it also lets this handler run
                // again during the wait.
                bwConvert.RunWorkerAsync();

                while(bwConvert.IsBusy) {
                    Application.DoEvents();
                }

                // A stop ends the loop at once. The remaining steps never run, and the caller's
                // finally block does the cleanup.
                if(ConversionStopped) return;
                // A failed step ends the join: the later steps would read what it did not write.
                if(errstr != string.Empty) return;

            }
        }
    }
}
