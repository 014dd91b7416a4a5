using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class ucBass : UserControl
    {
        public NumericUpDown nudGain = new NumericUpDown();
        public NumericUpDown nudFrequency = new NumericUpDown();
        public NumericUpDown nudWidth = new NumericUpDown();

        public string GetWidthType()
        {
            return "";
        }
    }
}
