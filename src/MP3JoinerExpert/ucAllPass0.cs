namespace MP3JoinerExpert
{
    public class ucAllPass0 : ucAllPass
    {
        public static ucAllPass0 Instance = null;

        public ucAllPass0()
        {
            Instance = this;
        }
    }
}
