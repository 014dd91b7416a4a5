using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class InitLanguageConstantHelper
    {
        public void InitLanguageHelper(ToolStripMenuItem languageMenu)
        {
        }
    }
}
