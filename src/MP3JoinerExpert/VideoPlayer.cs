using System.Diagnostics;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class VideoPlayer
    {
        public Process ps = null;

        public VideoPlayer(Control display, Control slider, Control btnPlay, Control btnPause, Control btnStop,
            Control lblTime, Control btnForward, Control btnBackward, Form owner)
        {
        }
    }
}
