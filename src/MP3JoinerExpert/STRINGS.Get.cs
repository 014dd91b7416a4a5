namespace MP3JoinerExpert
{
    public class STRINGS : TranslateHelper
    {
        public static string Get(string text)
        {
            return Translate(text);
        }
    }
}
