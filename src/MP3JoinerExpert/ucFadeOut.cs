namespace MP3JoinerExpert
{
    public class ucFadeOut : ucFade
    {
        public static ucFadeOut Instance = null;

        public ucFadeOut()
        {
            Instance = this;
        }
    }
}
