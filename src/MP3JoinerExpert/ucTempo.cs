/*
 * Wraps one tempo input and exposes the most recently built instance through Instance.
 */
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public partial class ucTempo : UserControl
    {
        public static ucTempo Instance = null;

        public ucTempo()
        {
            InitializeComponent();
            Instance = this;
        }
    }
}
