using System;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class EqualizerSlider : UserControl
    {
        public TrackBar tbGain = new TrackBar();
        public int Hz = -1;
        public int GainValue { get; set; }

        public EqualizerSlider(int hz, int gainWidth, int zeroGainPos)
        {
            Hz = hz;
        }

        public EqualizerSlider(int gainWidth, int zeroGainPos, string caption, string tooltip)
        {
        }

        public void tbGain_Scroll(object sender, EventArgs e)
        {
        }
    }
}
