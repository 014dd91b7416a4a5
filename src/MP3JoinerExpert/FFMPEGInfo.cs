using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace MP3JoinerExpert
{
    /// <summary>
    /// What ffmpeg tells of one audio file (ffmpeg -i): its length, audio stream and tags.
    /// Error holds ffmpeg's complaint when it could not read an audio stream.
    /// </summary>
    public class FFMPEGInfo
    {
        public string Filepath = "";
        public string AudioSamplingRate = "";
        public string AudioChannels = "";
        public int DurationMsecs = 0;
        public string AudioBitRate = "";
        public string AudioEncoder = "";
        public List<KeyValuePair<string, string>> Metadata = new List<KeyValuePair<string, string>>();
        public string Error = "";

        public FFMPEGInfo(string filepath)
        {
            Filepath = filepath;
            string output = ProcessHelper.RunFFMpeg("-hide_banner -i \"" + filepath + "\"");

            Match duration = Regex.Match(output, @"Duration: (\d+):(\d+):(\d+(\.\d+)?)");
            Match audio = Regex.Match(output, @"Stream #\S+.*?: Audio: ([^,\s]+)[^,]*, (\d+) Hz, ([^,]+)(?:, [^,]+)?(?:, (\d+ kb/s))?");
            if (!duration.Success || !audio.Success)
            {
                string[] lines = output.Trim().Split('\n');
                Error = lines[lines.Length - 1].Trim();
                return;
            }
            DurationMsecs = (int)((int.Parse(duration.Groups[1].Value) * 3600 + int.Parse(duration.Groups[2].Value) * 60) * 1000
                + decimal.Parse(duration.Groups[3].Value, CultureInfo.InvariantCulture) * 1000);
            AudioEncoder = audio.Groups[1].Value;
            AudioSamplingRate = audio.Groups[2].Value;
            AudioChannels = audio.Groups[3].Value.Trim();
            AudioBitRate = audio.Groups[4].Value;
            if (AudioBitRate == "")
            {
                AudioBitRate = Regex.Match(output, @"bitrate: (\d+ kb/s)").Groups[1].Value;
            }

            // Tags stand under "Metadata:" headings, of the file and of its audio streams (a cover
            // picture's stream has its own, which are no tags of the file); the first value of a
            // name is kept.
            bool inMetadata = false;
            bool added = false;
            bool inVideo = false;
            foreach (string line in output.Split('\n'))
            {
                Match tag = Regex.Match(line, @"^\s+([^:]+?)\s*: (.*)$");
                inVideo = line.TrimStart().StartsWith("Stream #") ? line.Contains(": Video:") : inVideo;
                if (line.Trim() == "Metadata:")
                {
                    inMetadata = !inVideo;
                }
                else if (inMetadata && tag.Success && !line.TrimStart().StartsWith("Duration:") && !line.TrimStart().StartsWith("Stream #"))
                {
                    string value = tag.Groups[2].Value.TrimEnd('\r');
                    if (tag.Groups[1].Value.Trim() == "")
                    {
                        // ffmpeg prints the further lines of a value under an empty name.
                        if (added)
                        {
                            KeyValuePair<string, string> last = Metadata[Metadata.Count - 1];
                            Metadata[Metadata.Count - 1] = new KeyValuePair<string, string>(last.Key, last.Value + "\n" + value);
                        }
                    }
                    else
                    {
                        added = !Metadata.Exists(m => m.Key == tag.Groups[1].Value);
                        if (added)
                        {
                            Metadata.Add(new KeyValuePair<string, string>(tag.Groups[1].Value, value));
                        }
                    }
                }
                else
                {
                    inMetadata = false;
                }
            }
        }
    }
}
