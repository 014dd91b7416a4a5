using System.Globalization;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class Globals : Module
    {
        /// <summary>
        /// ffmpeg reads these numbers, so the decimal mark is always ".".
        /// </summary>
        public static string DecimalToString(decimal value, int decimals = 2)
        {
            return decimal.Round(value, decimals).ToString("0." + new string('#', decimals), CultureInfo.InvariantCulture);
        }

        public static void ShowError(string text)
        {
            ShowErrorMsg(text);
        }

        public static DialogResult ShowQuestion(string text, string caption)
        {
            return ShowMsg(text, caption);
        }
    }
}
