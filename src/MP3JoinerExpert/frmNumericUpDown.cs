using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class frmNumericUpDown : CustomForm
    {
        public enum EnumFormType { AddEqualizerFrequency }

        public NumericUpDown nudValue = new NumericUpDown();

        public frmNumericUpDown(EnumFormType formType)
        {
        }
    }
}
