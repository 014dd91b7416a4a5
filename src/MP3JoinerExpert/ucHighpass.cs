using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class ucHighpass : UserControl
    {
        public NumericUpDown nudPoles = new NumericUpDown();
        public NumericUpDown nudFrequency = new NumericUpDown();
        public NumericUpDown nudWidth = new NumericUpDown();

        public string GetWidthType()
        {
            return "";
        }
    }
}
