namespace MP3JoinerExpert
{
    /// <summary>
    /// The codec names of the 64-bit and 32-bit ffmpeg builds. Debian's ffmpeg is one build, and
    /// the profiles name its codecs as it does, so there is nothing to set for either.
    /// </summary>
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
