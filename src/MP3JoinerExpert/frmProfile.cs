using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class frmProfile : CustomForm
    {
        public TextBox txtProfileName = new TextBox();
        public ComboBox cmbCategory = new ComboBox();

        public frmProfile(bool isNew)
        {
        }

        public frmProfile(string profileName)
        {
        }
    }
}
