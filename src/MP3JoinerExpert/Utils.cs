namespace MP3JoinerExpert
{
    public class Utils : Globals
    {
        public static string Convert(decimal value)
        {
            return DecimalToString(value);
        }

        public static void Message(string text)
        {
            MsgSuccess(text);
        }
    }
}
