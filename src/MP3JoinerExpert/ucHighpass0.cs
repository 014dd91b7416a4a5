namespace MP3JoinerExpert
{
    public class ucHighpass0 : ucHighpass
    {
        public static ucHighpass0 Instance = null;

        public ucHighpass0()
        {
            Instance = this;
        }
    }
}
