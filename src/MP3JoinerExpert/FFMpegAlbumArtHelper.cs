using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace MP3JoinerExpert
{
    /// <summary>
    /// Reads and writes the cover picture (ffmpeg's attached picture stream) of audio files.
    /// SameAsInputFile and None are the marker values the settings store for the art's source.
    /// </summary>
    public class FFMpegAlbumArtHelper
    {
        public static string SameAsInputFile = "[Same as Input File]";
        public static string None = "[None]";

        /// <summary>
        /// Copies the input's cover into the output; an input without a cover leaves it as it is.
        /// </summary>
        public bool WriteAlbumArt(string inputAudio, string outputFile)
        {
            string image = GetAlbumArtImage(inputAudio);
            return image == null || WriteAlbumArt("", outputFile, true, image);
        }

        /// <summary>
        /// Attaches imageFile to the output as its cover (inputAudio is not used), keeping the
        /// output's audio and tags. Only MP3 (in its ID3v2 tag), FLAC and M4A carry a cover; other
        /// outputs, an MP3 without ID3v2, and an edit with Album Art unticked are left as they are.
        /// </summary>
        public bool WriteAlbumArt(string inputAudio, string outputFile, bool customImage, string imageFile)
        {
            string ext = Path.GetExtension(outputFile).ToLower();
            string tags = ext == ".mp3" ? Id3Args(outputFile) : "";
            if (imageFile == None || Array.IndexOf(new[] { ".mp3", ".flac", ".m4a" }, ext) < 0 || tags == null
                || Properties.Settings.Default.OFEditMetadata && !Properties.Settings.Default.KeepAlbumArt)
            {
                return true;
            }
            string temp = Path.Combine(Module.TempPath, Guid.NewGuid().ToString() + ext);
            ProcessHelper.RunFFMpeg("-hide_banner -y -i \"" + outputFile + "\" -i \"" + imageFile + "\" -map 0:a -map 1:0 -c copy -map_metadata 0"
                + tags + " -disposition:v:0 attached_pic \"" + temp + "\"");
            if (!File.Exists(temp) || new FileInfo(temp).Length == 0)
            {
                File.Delete(temp);
                return false;
            }
            File.Delete(outputFile);
            File.Move(temp, outputFile);
            return true;
        }

        /// <summary>
        /// The tag layout of an MP3 as ffmpeg's options: its ID3v2 version and an ID3v1 tag at its
        /// end; null when it has no ID3v2 tag.
        /// </summary>
        private static string Id3Args(string file)
        {
            byte[] data = File.ReadAllBytes(file);
            if (data.Length < 4 || Encoding.ASCII.GetString(data, 0, 3) != "ID3")
            {
                return null;
            }
            bool id3v1 = data.Length >= 128 && Encoding.ASCII.GetString(data, data.Length - 128, 3) == "TAG";
            return " -id3v2_version " + data[3] + (id3v1 ? " -write_id3v1 1" : "");
        }

        /// <summary>
        /// Extracts the audio file's cover to a temporary image and returns its path, or null when it has none.
        /// </summary>
        public string GetAlbumArtImage(string audioFile)
        {
            string info = ProcessHelper.RunFFMpeg("-hide_banner -i \"" + audioFile + "\"");
            Match cover = Regex.Match(info, @"Stream #0:(\d+)[^:]*: Video: (\w+)");
            if (!cover.Success)
            {
                return null;
            }
            string image = Path.Combine(Module.TempPath, Guid.NewGuid().ToString() + (cover.Groups[2].Value == "png" ? ".png" : ".jpg"));
            ProcessHelper.RunFFMpeg("-hide_banner -y -i \"" + audioFile + "\" -map 0:" + cover.Groups[1].Value + " -c copy -frames:v 1 \"" + image + "\"");
            if (!File.Exists(image))
            {
                return null;
            }
            Module.TempFiles.Add(image);
            return image;
        }
    }
}
