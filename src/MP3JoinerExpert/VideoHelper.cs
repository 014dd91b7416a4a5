namespace MP3JoinerExpert
{
    public class VideoHelper
    {
        public static void Init_X64CodecConstants()
        {
        }

        public static void Init_CodecConstants()
        {
        }
    }
}
