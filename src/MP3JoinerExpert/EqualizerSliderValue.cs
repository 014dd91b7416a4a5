using System;

namespace MP3JoinerExpert
{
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
