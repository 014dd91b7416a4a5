using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class InitLanguageConstantHelper
    {
        /// <summary>
        /// Fills the language menu. No language files ship, so it offers English alone, checked.
        /// </summary>
        public void InitLanguageHelper(ToolStripMenuItem languageMenu)
        {
            ToolStripMenuItem english = new ToolStripMenuItem("English");
            english.Checked = true;
            languageMenu.DropDownItems.Add(english);
        }
    }
}
