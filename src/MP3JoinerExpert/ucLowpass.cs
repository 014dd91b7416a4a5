namespace MP3JoinerExpert
{
    /// <summary>
    /// The lowpass editor; frmEffect starts it at 500 Hz.
    /// </summary>
    public class ucLowpass : ucHighpass
    {
        public static ucLowpass Instance = null;

        public ucLowpass()
        {
            Instance = this;
        }
    }
}
