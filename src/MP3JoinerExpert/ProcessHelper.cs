using System.Diagnostics;

namespace MP3JoinerExpert
{
    public class ProcessHelper
    {
        public static bool SuspendProcess(int pid)
        {
            return false;
        }

        public static bool ResumeProcess(int pid)
        {
            return false;
        }

        /// <summary>
        /// Runs ffmpeg with the arguments, waits for it and returns what it printed (ffmpeg
        /// prints its information on the error stream).
        /// </summary>
        public static string RunFFMpeg(string arguments)
        {
            ProcessStartInfo psi = new ProcessStartInfo(frmMain.FFMpegPath, arguments);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardError = true;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi))
            {
                System.Threading.Tasks.Task<string> stdout = p.StandardOutput.ReadToEndAsync();
                string output = p.StandardError.ReadToEnd();
                p.WaitForExit();
                return stdout.Result + output;
            }
        }
    }
}
