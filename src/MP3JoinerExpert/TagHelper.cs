namespace MP3JoinerExpert
{
    public class TagHelper
    {
        public static void DoReplaceFix_AudioMP3Tag()
        {
        }
    }
}
