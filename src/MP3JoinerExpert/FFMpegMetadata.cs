using System.Collections.Generic;

namespace MP3JoinerExpert
{
    /// <summary>
    /// The tags of an audio file, read by ffmpeg as the main list reads them.
    /// </summary>
    public class FFMpegMetadata
    {
        public List<KeyValuePair<string, string>> Metadata;

        public FFMpegMetadata(string audioFile)
        {
            Metadata = new FFMPEGInfo(audioFile).Metadata;
        }
    }
}
