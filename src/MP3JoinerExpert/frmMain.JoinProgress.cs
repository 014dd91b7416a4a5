using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public partial class frmMain : CustomForm
    {
        /// <summary>
        /// Runs one join step: psFFMpeg with the arguments the step loop set. ffmpeg's output is
        /// kept in LastFFMpegOutput, its time= in ConversionProgressTime (msecs), and the output
        /// of a failed step that was not stopped goes to errstr.
        /// </summary>
        private void bwConvert_DoWork(object sender, DoWorkEventArgs e)
        {
            ConversionProgressTime = 0;
            psFFMpeg.Start();
            System.Threading.Tasks.Task<string> stdout = psFFMpeg.StandardOutput.ReadToEndAsync();

            // ffmpeg ends its progress lines with \r, so the output is read a character at a time.
            StringBuilder output = new StringBuilder();
            StringBuilder line = new StringBuilder();
            int c;
            while ((c = psFFMpeg.StandardError.Read()) != -1)
            {
                output.Append((char)c);
                if (c != '\r' && c != '\n')
                {
                    line.Append((char)c);
                    continue;
                }
                Match m = Regex.Match(line.ToString(), @"time=(\d+):(\d+):(\d+)\.(\d+)");
                if (m.Success)
                {
                    ConversionProgressTime = ((int.Parse(m.Groups[1].Value) * 60 + int.Parse(m.Groups[2].Value)) * 60
                        + int.Parse(m.Groups[3].Value)) * 1000 + int.Parse(m.Groups[4].Value.PadRight(3, '0').Substring(0, 3));
                }
                line.Clear();
            }
            psFFMpeg.WaitForExit();
            LastFFMpegOutput = output.ToString() + stdout.Result;

            if (psFFMpeg.ExitCode != 0 && !ConversionStopped)
            {
                errstr += TranslateHelper.Translate("Error") + " : ffmpeg " + psFFMpeg.StartInfo.Arguments + "\r\n\r\n" + LastFFMpegOutput.Trim() + "\r\n\r\n";
            }
        }

        /// <summary>
        /// Runs the steps of a batch row through the Join button's step loop, with the progress
        /// window (Pause and Stop work as for the Join button); returns the errors. The row's
        /// temporary files are removed.
        /// </summary>
        internal string RunBatchJoin(JoinArgs joinArgs)
        {
            errstr = "";
            ConversionStopped = false;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(joinArgs.JoinFile));
            }
            catch
            {
                joinArgs.TempFiles.ForEach(File.Delete);
                return TranslateHelper.Translate("Error. Could not create Output Join File Directory !");
            }
            ConversionStarted = true;
            File.Delete(joinArgs.JoinFile);
            frmProgress fp = new frmProgress();
            fp.progressBar1.Maximum = joinArgs.DurationMsecs;
            fp.lblOutputFile.Text = Path.GetFileName(joinArgs.JoinFile);
            fp.Show();
            fp.timTime.Enabled = true;
            timProgress.Enabled = true;
            try
            {
                RunJoinSteps(joinArgs);
            }
            finally
            {
                timProgress.Enabled = false;
                ConversionStarted = false;
                fp.Close();
                foreach (string temp in joinArgs.TempFiles)
                {
                    File.Delete(temp);
                }
            }
            return errstr;
        }

        /// <summary>
        /// While a step runs, the progress bars follow ffmpeg's time= against the output's length.
        /// </summary>
        private void timProgress_Tick(object sender, EventArgs e)
        {
            if (frmProgress.Instance != null && !frmProgress.Instance.IsDisposed)
            {
                ProgressBar pb = frmProgress.Instance.progressBar1;
                pb.Value = Math.Min(ConversionProgressTime, pb.Maximum);
                tsProgress.Maximum = pb.Maximum;
                tsProgress.Value = pb.Value;
            }
        }

        /// <summary>
        /// Called when a join ended without errors: the system's sound, then, once the join has
        /// written its output, the checked When Finished item.
        /// </summary>
        private void PlaySound()
        {
            System.Media.SystemSounds.Asterisk.Play();
            if (File.Exists(FirstOutputFile))
            {
                BeginInvoke(new Action(RunWhenFinished));
            }
        }

        /// <summary>
        /// The When Finished items in InitSetup_Impl's order: Shutdown, Sleep, Hibernate, Logoff,
        /// Lock Workstation and Restart run the system's command; Exit Application ends the
        /// program; Explore Output Video opens the output's folder; Do Nothing does nothing.
        /// </summary>
        private void RunWhenFinished()
        {
            string[] commands = { "systemctl poweroff", "systemctl suspend", "systemctl hibernate",
                "loginctl terminate-user " + Environment.UserName, "loginctl lock-session", "systemctl reboot" };
            int index = -1;
            for (int i = 0; i < whenFinishedToolStripMenuItem.DropDownItems.Count; i++)
            {
                if (((ToolStripMenuItem)whenFinishedToolStripMenuItem.DropDownItems[i]).Checked)
                {
                    index = i;
                }
            }
            if (index >= 0 && index < commands.Length)
            {
                string[] cmd = commands[index].Split(new[] { ' ' }, 2);
                Process.Start(cmd[0], cmd[1]);
            }
            else if (index == 6)
            {
                Application.Exit();
            }
            else if (index == 7)
            {
                Process.Start("xdg-open", "\"" + Path.GetDirectoryName(Path.GetFullPath(FirstOutputFile)) + "\"");
            }
        }
    }
}
