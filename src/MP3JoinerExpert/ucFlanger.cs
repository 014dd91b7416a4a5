using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class ucFlanger : UserControl
    {
        public static ucFlanger Instance = null;
        public NumericUpDown nudDelay = new NumericUpDown();
        public NumericUpDown nudDepth = new NumericUpDown();
        public NumericUpDown nudRegen = new NumericUpDown();
        public NumericUpDown nudWidth = new NumericUpDown();
        public NumericUpDown nudSpeed = new NumericUpDown();
        public NumericUpDown nudPhase = new NumericUpDown();

        public ucFlanger()
        {
            Instance = this;
        }

        public string GetShape()
        {
            return "";
        }

        public string GetInterpolation()
        {
            return "";
        }
    }
}
