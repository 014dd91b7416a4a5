namespace MP3JoinerExpert
{
    /// <summary>
    /// The fade-out editor.
    /// </summary>
    public class ucFadeOut : ucFade
    {
        public static ucFadeOut Instance = null;

        public ucFadeOut()
        {
            Instance = this;
        }
    }
}
