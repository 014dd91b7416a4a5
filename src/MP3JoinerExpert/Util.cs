namespace MP3JoinerExpert
{
    public class Util : TranslateHelper
    {
        public static string T(string text)
        {
            return Translate(text);
        }
    }
}
