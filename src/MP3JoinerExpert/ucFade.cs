using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class ucFade : UserControl
    {
        public NumericUpDown nudFadeInSeconds = new NumericUpDown();

        public string GetCurve()
        {
            return "";
        }
    }
}
