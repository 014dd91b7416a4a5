using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class ucPhaser : UserControl
    {
        public static ucPhaser Instance = null;
        public NumericUpDown nudInputGain = new NumericUpDown();
        public NumericUpDown nudOutputGain = new NumericUpDown();
        public NumericUpDown nudDelay = new NumericUpDown();
        public NumericUpDown nudDecay = new NumericUpDown();
        public NumericUpDown nudSpeed = new NumericUpDown();

        public ucPhaser()
        {
            Instance = this;
        }

        public string GetModulationType()
        {
            return "";
        }
    }
}
