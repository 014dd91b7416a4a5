namespace MP3JoinerExpert
{
    /// <summary>
    /// The all-pass filter's editor.
    /// </summary>
    public class ucAllPass0 : ucAllPass
    {
        public static ucAllPass0 Instance = null;

        public ucAllPass0()
        {
            Instance = this;
        }
    }
}
