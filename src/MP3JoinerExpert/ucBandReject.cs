namespace MP3JoinerExpert
{
    public class ucBandReject : ucAllPass
    {
        public static ucBandReject Instance = null;

        public ucBandReject()
        {
            Instance = this;
        }
    }
}
