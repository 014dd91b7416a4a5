using System;

namespace MP3JoinerExpert
{
    /// <summary>
    /// A band's frequency (-1 for the preamp) and gain in dB; lists of them sort by frequency.
    /// </summary>
    public class EqualizerSliderValue : IComparable<EqualizerSliderValue>
    {
        public int Hz;
        public int Value;

        public EqualizerSliderValue(int hz, int value)
        {
            Hz = hz;
            Value = value;
        }

        public int CompareTo(EqualizerSliderValue other)
        {
            return Hz.CompareTo(other.Hz);
        }
    }
}
