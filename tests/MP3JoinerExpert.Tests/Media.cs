using System.IO;
using System.Globalization;
using System.Windows.Forms;

namespace MP3JoinerExpert.Tests
{
    /// <summary>
    /// Test audio, made with ffmpeg at test time.
    /// </summary>
    static class Media
    {
        static Media()
        {
            ShipDataFiles();
        }

        /// <summary>
        /// Under dotnet test the program's folder (Application.StartupPath) is the test host's, so
        /// the data files shipped next to the program are put there from the test's output folder.
        /// </summary>
        public static void ShipDataFiles()
        {
            string from = System.AppDomain.CurrentDomain.BaseDirectory;
            foreach (string name in new[] { "profiles.xml", "encoding-options.xml", "output-format.xml", "fullhelp.txt", "Genres.txt", "equalizer-presets.txt", "ffmpeg-audio-effects.txt" })
            {
                string to = Path.Combine(Application.StartupPath, name);
                if (!File.Exists(to) || new FileInfo(to).Length != new FileInfo(Path.Combine(from, name)).Length)
                {
                    File.Copy(Path.Combine(from, name), to, true);
                }
            }
        }

        public static string Folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mp3je-tests", Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string Sine(string folder, string name, double seconds, int frequency = 440, string tags = "")
        {
            string path = Path.Combine(folder, name);
            ProcessHelper.RunFFMpeg("-y -f lavfi -i sine=frequency=" + frequency + ":duration=" +
                seconds.ToString(CultureInfo.InvariantCulture) + " " + tags + " \"" + path + "\"");
            return path;
        }
    }
}
