namespace MP3JoinerExpert
{
    public class ucLowpass : ucHighpass
    {
        public static ucLowpass Instance = null;

        public ucLowpass()
        {
            Instance = this;
        }
    }
}
