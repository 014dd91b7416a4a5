namespace MP3JoinerExpert
{
    /// <summary>
    /// The fade-in editor.
    /// </summary>
    public class ucFadeIn : ucFade
    {
        public static ucFadeIn Instance = null;

        public ucFadeIn()
        {
            Instance = this;
        }
    }
}
