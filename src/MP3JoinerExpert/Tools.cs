namespace MP3JoinerExpert
{
    public class Tools : Globals
    {
        public static string FormatDecimal(decimal value, int decimals)
        {
            return DecimalToString(value, decimals);
        }
    }
}
