namespace MP3JoinerExpert
{
    public class Localization : TranslateHelper
    {
        public new static string Translate(string text)
        {
            return TranslateHelper.Translate(text);
        }
    }
}
