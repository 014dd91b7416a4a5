namespace MP3JoinerExpert
{
    public class MPlayerHelper
    {
        public void OpenFile(string path)
        {
        }
    }
}
