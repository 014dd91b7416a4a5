namespace MP3JoinerExpert
{
    /// <summary>
    /// The bass editor.
    /// </summary>
    public class ucBass0 : ucBass
    {
        public static ucBass0 Instance = null;

        public ucBass0()
        {
            Instance = this;
        }
    }
}
