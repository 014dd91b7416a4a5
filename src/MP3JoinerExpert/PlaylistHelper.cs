namespace MP3JoinerExpert
{
    public class PlaylistHelper
    {
        public static void InitOpenPlayList(string fileName)
        {
        }
    }
}
