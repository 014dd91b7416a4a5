namespace MP3JoinerExpert
{
    /// <summary>
    /// Times in milliseconds as text: seconds for ffmpeg's command line, minutes and seconds for
    /// a time label.
    /// </summary>
    public class TimeUpDownControl
    {
        /// <summary>
        /// Seconds to the millisecond, e.g. 1500 gives "1.5".
        /// </summary>
        public static string MsecsToSecsString(int ms)
        {
            return Globals.DecimalToString(ms / 1000m, 3);
        }

        /// <summary>
        /// Seconds to two decimals, e.g. 10000 gives "10".
        /// </summary>
        public static string MsecsToString2DecimalPlaces(int ms)
        {
            return Globals.DecimalToString(ms / 1000m, 2);
        }

        /// <summary>
        /// Minutes and seconds, e.g. 65000 gives "1:05".
        /// </summary>
        public static string MsecsToStringShort(int ms)
        {
            return (ms / 60000) + ":" + (ms / 1000 % 60).ToString("00");
        }
    }
}
