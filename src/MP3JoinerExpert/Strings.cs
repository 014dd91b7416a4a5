namespace MP3JoinerExpert
{
    /// <summary>
    /// Stand-in for the program's hidden strings. The hidden members hold no text and
    /// DecodeBase64 decodes nothing: it answers "0", so the trial reads as expired. No key, date or
    /// setting passes the trial check.
    /// </summary>
    public class Strings : Module
    {
        public static string AppPublisher = AppName;
        public static string Message4 = "";
        public static string AppIdLink4433 = "";

        public static string DecodeBase64(string text)
        {
            return "0";
        }

        public static void DisplayMessage(string text)
        {
            MsgSuccess(text);
        }
    }
}
