using System.IO;
using System.Globalization;

namespace MP3JoinerExpert.Tests
{
    /// <summary>
    /// Test audio, made with ffmpeg at test time.
    /// </summary>
    static class Media
    {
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
