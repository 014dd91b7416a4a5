/*
 * Runs whole joins through frmMain and ffmpeg and checks the files written. FFMPEGInfo gives
 * length, codec and tags, and ffmpeg's volumedetect gives loudness. Join writes the profile and
 * options into the shared Settings.Default, so tests reset them afterwards. It also answers the
 * modal output-format dialog through WhenShown before clicking. One theory calls JoinArgsHelper
 * and RunJoinSteps directly to try each option on the same three files.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using MP3JoinerExpert.Properties;
using Xunit;
using static MP3JoinerExpert.Tests.Forms;

namespace MP3JoinerExpert.Tests
{
    public class JoinTests
    {
        static frmMain ThreeFiles(string folder)
        {
            frmMain m = new frmMain();
            foreach (string name in new[] { "a.mp3", "b.mp3", "c.mp3" })
            {
                // Three 2-second sines, so a plain join of them should last about 6000 ms.
                m.AddFile(Media.Sine(folder, name, 2));
            }
            return m;
        }

        static double Volume(string file, string which)
        {
            // volumedetect writes to the null muxer. The regex takes the number after
            // "max_volume:" or "mean_volume:" and reads it with the invariant culture, since
            // ffmpeg writes a dot.
            string output = ProcessHelper.RunFFMpeg("-i \"" + file + "\" -af volumedetect -f null -");
            return double.Parse(Regex.Match(output, which + @"_volume: (\S+) dB").Groups[1].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Extra Media.Sine arguments that add a second lavfi input, one 32x32 red frame. The frame
        /// is mapped beside the audio, encoded as MJPEG and marked as an attached picture, so the
        /// source file carries cover art.
        /// </summary>
        const string Cover = "-f lavfi -i color=c=red:s=32x32:d=1 -map 0 -map 1 -frames:v 1 -c:v mjpeg -disposition:v attached_pic";

        /// <summary>
        /// Clicks Join (or click) with the first profile of the extension chosen; answer sets the
        /// output-format dialog before its OK.
        /// </summary>
        static void Join(frmMain m, string ext, Action<frmOutputFormat> answer, Action click = null)
        {
            Settings.Default.Reset();
            XmlDocument profiles = new XmlDocument();
            profiles.Load(Module.ProfilesFile);
            // The first profile whose ext contains the given text is chosen, because XPath
            // contains() tests for a substring.
            XmlNode profile = profiles.SelectSingleNode("//Profile[contains(ext, '" + ext + "')]");
            Settings.Default.SelectedProfile = profile.Attributes["name"].Value;
            Settings.Default.SelectedProfileCategory = profile.SelectSingleNode("cat").InnerText;
            // Tags are copied from the input, and the success message is turned off.
            Settings.Default.CopyMetadataFromAudio = true;
            Settings.Default.ShowMsgOnSuccess = false;
            // Registered before the click because the output-format dialog is modal. btnOK2_Click
            // is called by reflection with null arguments.
            WhenShown<frmOutputFormat>(f => { answer(f); Call(f, "btnOK2_Click"); });
            m.Show();
            (click ?? (() => m.tsbJoinAudios_Click(null, EventArgs.Empty)))();
        }

        [Fact]
        public void TheInstantJoinExportWritesTheJoinForFfmpeg()
        {
            string folder = Media.Folder();
            frmMain m = ThreeFiles(folder);
            string output = m.ExplicitOutputFilepath = Path.Combine(folder, "joined.mp3");
            string txt = Path.Combine(folder, "join.txt");
            SaveFileDialog save = Field<SaveFileDialog>(m, "saveFileDialog");
            // part reads a private field of the FileDialog base class from the form's save dialog.
            // This lets the test type a file name and press Save as a user would.
            Func<string, object> part = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(save);

            Join(m, "mp3", f => { }, () =>
            {
                // The save dialog is the next form shown, and its file name box gets join.txt.
                WhenShown<Form>(d => { ((ComboBox)part("fileNameComboBox")).Text = txt; ((Button)part("openSaveButton")).PerformClick(); });
                Call(m, "mnuExportInstantJoin_Click");
            });

            // The export holds an ffmpeg argument line, and running it must write the three-file
            // join.
            ProcessHelper.RunFFMpeg(File.ReadAllText(txt).Trim());
            Assert.InRange(new FFMPEGInfo(output).DurationMsecs, 5950, 6250);
            m.Dispose();
            Settings.Default.Reset();
        }

        [Fact]
        public void JoinButtonJoinsTheListIntoOneFileWithTheFirstFilesTagsAndCover()
        {
            string folder = Media.Folder();
            frmMain m = new frmMain();
            m.AddFile(Media.Sine(folder, "a.mp3", 1, 440, Cover + " -metadata title=First"));
            m.AddFile(Media.Sine(folder, "b.mp3", 2));
            m.AddFile(Media.Sine(folder, "c.mp3", 3));
            // The out folder does not exist yet, so the join has to create it.
            string output = m.ExplicitOutputFilepath = Path.Combine(folder, "out", "joined.mp3");

            Join(m, "mp3", f => { });

            FFMPEGInfo joined = new FFMPEGInfo(output);
            Assert.InRange(joined.DurationMsecs, 5950, 6250);
            Assert.Equal("mp3", joined.AudioEncoder);
            Assert.Contains(new KeyValuePair<string, string>("title", "First"), joined.Metadata);
            Assert.NotNull(new FFMpegAlbumArtHelper().GetAlbumArtImage(output));
            // The file must begin with an ID3 header of major version 3, that is, ID3v2.3.
            Assert.Equal("ID3\x03", Encoding.ASCII.GetString(File.ReadAllBytes(output), 0, 4));
            m.Dispose();
            Settings.Default.Reset();
        }

        [Fact]
        public void TheCoverGoesOnlyIntoAFormatThatCarriesOneAndOnlyWhileAlbumArtIsTicked()
        {
            string folder = Media.Folder();
            frmMain m = new frmMain();
            m.AddFile(Media.Sine(folder, "a.mp3", 1, 440, Cover + " -metadata title=First"));
            string ogg = m.ExplicitOutputFilepath = Path.Combine(folder, "joined.ogg");

            // A closer for any error dialog waits while the OGG join runs. It is stopped
            // afterwards so it cannot catch a later dialog.
            Timer closeError = WhenShown<frmError>(f => f.Close());
            Join(m, "ogg", f => { });
            closeError.Stop();

            // errstr stays empty, and the first file's title still reaches the OGG file.
            Assert.Equal("", m.errstr);
            Assert.Contains(new KeyValuePair<string, string>("title", "First"), new FFMPEGInfo(ogg).Metadata);

            string mp3 = m.ExplicitOutputFilepath = Path.Combine(folder, "joined.mp3");
            Join(m, "mp3", f =>
            {
                // The metadata dialog opens after the output-format OK, so its answer is
                // registered inside that answer. Unticking Album Art must leave the MP3 without a
                // cover.
                WhenShown<frmMetadata>(md => { Field<CheckBox>(md, "chkAlbumArt").Checked = false; Call(md, "btnOK_Click"); });
                Field<CheckBox>(f, "chkMetadataEdit").Checked = true;
            });

            Assert.Null(new FFMpegAlbumArtHelper().GetAlbumArtImage(mp3));
            // Apart from the encoder tag, title must be the only tag.
            Assert.Equal(new[] { new KeyValuePair<string, string>("title", "First") }, new FFMPEGInfo(mp3).Metadata.FindAll(t => t.Key != "encoder"));
            m.Dispose();
            Settings.Default.Reset();
        }

        [Fact]
        public void WhenFinishedActsOnlyAfterAJoinThatWroteItsOutput()
        {
            string folder = Media.Folder();
            string log = Path.Combine(folder, "explored.txt");
            // A shell script named xdg-open, placed first on PATH, appends its arguments to
            // explored.txt, so any call to it shows in that log.
            File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\necho \"$@\" >> '" + log + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(folder, "xdg-open") + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + path);
            try
            {
                frmMain m = new frmMain();
                m.AddFile(Media.Sine(folder, "a.mp3", 1));
                m.Show();
                // The eighth When Finished item is chosen, and the test expects it to end in an
                // xdg-open call after a successful join.
                Field<ToolStripMenuItem>(m, "whenFinishedToolStripMenuItem").DropDownItems[7].PerformClick();
                m.ExplicitOutputFilepath = Path.Combine(folder, "joined.mp3");
                Join(m, "mp3", f => { });
                // Waits up to 50 rounds of 100 ms, pumping messages so the finished-join handling
                // can run.
                for (int i = 0; i < 50 && !File.Exists(log); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                Assert.True(File.Exists(log));
                File.Delete(log);

                // A bare file name makes the join fail with the directory error. The box this
                // raises is closed from the output-format answer.
                m.ExplicitOutputFilepath = "joined.mp3";
                Join(m, "mp3", f => WhenShown<Form>(box => box.Close()));
                // Two seconds are given for any xdg-open call to show before the log is checked.
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }

                Assert.False(File.Exists(log));
                Assert.Equal("Error. Could not create Output Join File Directory !", m.errstr);
                m.Dispose();
            }
            finally
            {
                // PATH is restored even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Settings.Default.Reset();
            }
        }

        [Fact]
        public void TheDeleteKeyLeavesEveryFileInTheJoin()
        {
            string folder = Media.Folder();
            frmMain m = ThreeFiles(folder);
            string output = m.ExplicitOutputFilepath = Path.Combine(folder, "joined.mp3");
            m.Show();
            m.dgFiles.Focus();
            m.dgFiles.CurrentCell = m.dgFiles[0, 1];

            // ProcessDataGridViewKey is not public, so reflection sends Delete to the grid as a
            // key press while row 1 is current.
            typeof(DataGridView).GetMethod("ProcessDataGridViewKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(m.dgFiles, new object[] { new KeyEventArgs(Keys.Delete) });
            Join(m, "mp3", f => { });

            // Delete leaves all three rows, and the join still lasts about 6000 ms.
            Assert.Equal(3, m.dt.Rows.Count);
            Assert.InRange(new FFMPEGInfo(output).DurationMsecs, 5950, 6250);
            m.Dispose();
            Settings.Default.Reset();
        }

        [Fact]
        public void AFailedStepEndsTheJoinWithItsError()
        {
            string folder = Media.Folder();
            frmMain m = ThreeFiles(folder);
            // b.mp3 is deleted after it is listed, so reading it fails, and ffmpeg's message must
            // reach errstr.
            File.Delete(Path.Combine(folder, "b.mp3"));
            m.ExplicitOutputFilepath = Path.Combine(folder, "joined.mp3");
            Timer closeError = WhenShown<frmError>(f => f.Close());

            Join(m, "mp3", f => Field<ComboBox>(f, "cmbVolume").Text = "50%");

            closeError.Stop();
            Assert.Contains("b.mp3: No such file or directory", m.errstr);
            m.Dispose();
            Settings.Default.Reset();
        }

        [Theory]
        [InlineData("", 6000, -18.9, -22)]
        [InlineData("quick", 6000, -18.5, -21.6)]
        [InlineData("crossfade", 4000, -18.9, -23.5)]
        [InlineData("silence", 8000, -18.9, -23.2)]
        [InlineData("fade", 6000, -18.9, -22.9)]
        [InlineData("volume", 6000, -25.4, -28.4)]
        [InlineData("normalize", 6000, -0.4, -3.5)]
        [InlineData("mix", 6000, -12.9, -18.9)]
        [InlineData("normalize mix", 6000, -0.3, -4.3)]
        [InlineData("mute", 6000, -91, -91)]
        [InlineData("twopass", 6000, -19.4, -22.4)]
        public void EachOptionShapesTheJoinedFile(string options, int msecs, double maxVolume, double meanVolume)
        {
            string folder = Media.Folder();
            frmMain m = ThreeFiles(folder);
            m.ExplicitOutputFilepath = Path.Combine(folder, "out", "joined.mp3");
            bool quick = options.Contains("quick");
            // Each option word switches on its own GetJoinArgs argument. "mix" adds a nine-second
            // sine as the mix file. "quick" is expected to give 64 kb/s instead of the 128k asked.
            JoinArgs ja = new JoinArgsHelper(m.dt).GetJoinArgs(".mp3", "-c:a libmp3lame", "", "", "", "", "", "", options.Contains("twopass"), false,
                "128k", false, 4, "", "", options.Contains("volume") ? "50%" : "", options.Contains("normalize"), options.Contains("mute"), false,
                options.Contains("fade"), options.Contains("fade"), options.Contains("crossfade"), false, 1, 1, 1, false,
                options.Contains("mix"), "100%", Media.Sine(folder, "mix.wav", 9, 1000), null, null, quick, "", 1, null, false, "", true, true,
                options.Contains("silence"), true, 2);
            // RunJoinSteps is called directly here, so the test creates the output folder itself.
            Directory.CreateDirectory(Path.GetDirectoryName(ja.JoinFile));

            m.RunJoinSteps(ja);

            FFMPEGInfo info = new FFMPEGInfo(ja.JoinFile);
            Assert.Equal("", m.errstr);
            // Most rows keep 6000 ms, while crossfade expects 4000 and silence 8000. Both the file
            // length and ja.DurationMsecs may be 50 ms short or 200 ms long.
            Assert.InRange(info.DurationMsecs, msecs - 50, msecs + 200);
            Assert.InRange(ja.DurationMsecs, msecs - 50, msecs + 200);
            Assert.Equal(quick ? "64 kb/s" : "128 kb/s", info.AudioBitRate);
            // The max and mean loudness must each fall within 0.4 dB of the row's figures.
            Assert.InRange(Volume(ja.JoinFile, "max"), maxVolume - 0.4, maxVolume + 0.4);
            Assert.InRange(Volume(ja.JoinFile, "mean"), meanVolume - 0.4, meanVolume + 0.4);
            // The join's temporary files are deleted so they do not remain in the folder.
            ja.TempFiles.ForEach(File.Delete);
        }

        [Fact]
        public void GetNormalizeArgsPutsTheGainToZeroDecibelsOrNothing()
        {
            string args = "-i a.wav -af volume=[REPLACE_MAXVOL]dB b.wav";

            // max_volume -17.5 dB becomes a gain of 17.5dB in place of [REPLACE_MAXVOL], which
            // lifts the peak to 0 dB. The mean line is not used.
            Assert.Equal("-i a.wav -af volume=17.5dB b.wav", JoinArgsHelper.GetNormalizeArgs(args, "[Parsed_volumedetect_0 @ 0x1] mean_volume: -21.0 dB\n[Parsed_volumedetect_0 @ 0x1] max_volume: -17.5 dB\n"));
            // Output with no max_volume line gives an empty string, not the arguments.
            Assert.Equal(string.Empty, JoinArgsHelper.GetNormalizeArgs(args, "a.wav: No such file or directory\n"));
        }
    }
}
