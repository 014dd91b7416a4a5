namespace MP3JoinerExpert
{
    public class ucTreble : ucBass
    {
        public static ucTreble Instance = null;

        public ucTreble()
        {
            Instance = this;
        }
    }
}
