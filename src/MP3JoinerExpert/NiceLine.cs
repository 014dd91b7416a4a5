using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class NiceLine : UserControl
    {
        public string Caption { get; set; }
    }
}
