namespace MP3JoinerExpert
{
    /// <summary>
    /// The one translation of the program. No language files ship, so every text passes through
    /// unchanged.
    /// </summary>
    public class TranslateHelper
    {
        public static string Translate(string text)
        {
            return text;
        }
    }
}
