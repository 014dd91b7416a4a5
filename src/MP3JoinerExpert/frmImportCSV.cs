using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class frmImportCSV : CustomForm
    {
        public TextBox txtFilepath = new TextBox();

        public bool ImportCSV(string path)
        {
            return false;
        }
    }
}
