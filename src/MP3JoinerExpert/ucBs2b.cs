using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class ucBs2b : UserControl
    {
        public static ucBs2b Instance = null;
        public NumericUpDown nudCut = new NumericUpDown();
        public NumericUpDown nudFeedLevel = new NumericUpDown();

        public ucBs2b()
        {
            Instance = this;
        }
    }
}
