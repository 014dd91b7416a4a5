namespace MP3JoinerExpert
{
    public class FFMPEGInfo
    {
        public string Filepath = "";
        public string AudioSamplingRate = "";
        public string AudioChannels = "";
        public int DurationMsecs = 0;
        public string AudioBitRate = "";
        public string AudioEncoder = "";
    }
}
