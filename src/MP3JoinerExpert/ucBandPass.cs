using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class ucBandPass : UserControl
    {
        public static ucBandPass Instance = null;
        public NumericUpDown nudFrequency = new NumericUpDown();
        public NumericUpDown nudWidth = new NumericUpDown();
        public CheckBox chkCsg = new CheckBox();

        public ucBandPass()
        {
            Instance = this;
        }

        public string GetWidthType()
        {
            return "";
        }
    }
}
