namespace MP3JoinerExpert
{
    /// <summary>
    /// The band-reject filter's editor, with ffmpeg's bandreject width of 0.5.
    /// </summary>
    public class ucBandReject : ucAllPass
    {
        public static ucBandReject Instance = null;

        public ucBandReject()
        {
            nudWidth.Value = 0.5M;
            Instance = this;
        }
    }
}
