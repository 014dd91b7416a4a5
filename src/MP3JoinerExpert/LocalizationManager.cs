namespace MP3JoinerExpert
{
    public class LocalizationManager : TranslateHelper
    {
        public static string GetString(string text)
        {
            return Translate(text);
        }
    }
}
