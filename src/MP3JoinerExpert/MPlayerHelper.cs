using System.Diagnostics;

namespace MP3JoinerExpert
{
    /// <summary>
    /// Plays audio with mplayer (Debian's mplayer, found on PATH).
    /// </summary>
    public class MPlayerHelper
    {
        /// <summary>
        /// Plays the file without a window or console keys and returns when playback ends.
        /// </summary>
        public void OpenFile(string path)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mplayer", "-really-quiet -novideo -noconsolecontrols -nolirc \"" + path + "\"");
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
            }
        }
    }
}
