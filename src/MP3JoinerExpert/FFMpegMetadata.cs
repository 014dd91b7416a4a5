using System.Collections.Generic;

namespace MP3JoinerExpert
{
    public class FFMpegMetadata
    {
        public List<KeyValuePair<string, string>> Metadata = new List<KeyValuePair<string, string>>();

        public FFMpegMetadata(string audioFile)
        {
        }
    }
}
