namespace MP3JoinerExpert
{
    /// <summary>
    /// The treble editor, at ffmpeg's treble frequency of 3000 Hz.
    /// </summary>
    public class ucTreble : ucBass
    {
        public static ucTreble Instance = null;

        public ucTreble()
        {
            nudFrequency.Value = 3000;
            Instance = this;
        }
    }
}
