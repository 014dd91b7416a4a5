using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class frmImportExcel : CustomForm
    {
        public TextBox txtFilepath = new TextBox();

        public void ImportListExcel(string path)
        {
        }
    }
}
