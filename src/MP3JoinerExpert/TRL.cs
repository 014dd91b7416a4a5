namespace MP3JoinerExpert
{
    public class TRL : TranslateHelper
    {
        public static string StraightTrl(string text)
        {
            return Translate(text);
        }
    }
}
