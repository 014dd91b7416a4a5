namespace MP3JoinerExpert
{
    public class ucFadeIn : ucFade
    {
        public static ucFadeIn Instance = null;

        public ucFadeIn()
        {
            Instance = this;
        }
    }
}
