namespace MP3JoinerExpert
{
    public class ucBass0 : ucBass
    {
        public static ucBass0 Instance = null;

        public ucBass0()
        {
            Instance = this;
        }
    }
}
