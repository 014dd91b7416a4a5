namespace MP3JoinerExpert
{
    public class Localizer : TranslateHelper
    {
        public static string GetString(string text)
        {
            return Translate(text);
        }
    }
}
