using System.Diagnostics;
using System.Runtime.InteropServices;

namespace MP3JoinerExpert
{
    public class ProcessHelper
    {
        private const int SIGCONT = 18;
        private const int SIGSTOP = 19;

        [DllImport("libc", SetLastError = true)]
        private static extern int kill(int pid, int sig);

        /// <summary>
        /// Stops the process with SIGSTOP until ResumeProcess sends SIGCONT.
        /// </summary>
        public static bool SuspendProcess(int pid)
        {
            return kill(pid, SIGSTOP) == 0;
        }

        public static bool ResumeProcess(int pid)
        {
            return kill(pid, SIGCONT) == 0;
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
