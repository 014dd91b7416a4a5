namespace MP3JoinerExpert
{
    /// <summary>
    /// A one-time repair of MP3 tags at start-up (timer3). Nothing in the program keeps MP3 tag
    /// data that needs it: the tags are read from each file by ffmpeg and written by the join.
    /// </summary>
    public class TagHelper
    {
        public static void DoReplaceFix_AudioMP3Tag()
        {
        }
    }
}
