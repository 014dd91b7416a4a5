using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class frmMultipleFiles : CustomForm
    {
        public TextBox txtFiles = new TextBox();

        public frmMultipleFiles(bool readOnly, string currentList)
        {
        }
    }
}
