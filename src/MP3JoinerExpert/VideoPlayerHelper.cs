namespace MP3JoinerExpert
{
    public class VideoPlayerHelper
    {
        public static string TimeCode(int msecs)
        {
            return "0";
        }
    }
}
