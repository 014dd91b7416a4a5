namespace MP3JoinerExpert
{
    public class TimeUpDownControl
    {
        public static string MsecsToSecsString(int ms)
        {
            return Globals.DecimalToString(ms / 1000m, 3);
        }

        public static string MsecsToString2DecimalPlaces(int ms)
        {
            return Globals.DecimalToString(ms / 1000m, 2);
        }

        public static string MsecsToStringShort(int ms)
        {
            return Globals.DecimalToString(ms / 1000m, 1);
        }
    }
}
