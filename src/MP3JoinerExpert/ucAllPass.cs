using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class ucAllPass : UserControl
    {
        public NumericUpDown nudFrequency = new NumericUpDown();
        public NumericUpDown nudWidth = new NumericUpDown();

        public string GetWidthType()
        {
            return "";
        }
    }
}
