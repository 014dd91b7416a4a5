using System.Globalization;

namespace MP3JoinerExpert
{
    public class Globals
    {
        /// <summary>
        /// ffmpeg reads these numbers, so the decimal mark is always ".".
        /// </summary>
        public static string DecimalToString(decimal value, int decimals = 2)
        {
            return decimal.Round(value, decimals).ToString("0." + new string('#', decimals), CultureInfo.InvariantCulture);
        }
    }
}
