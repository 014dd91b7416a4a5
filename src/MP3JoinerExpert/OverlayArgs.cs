namespace MP3JoinerExpert
{
    /// <summary>
    /// An image laid over a video; an audio join has no use for it.
    /// </summary>
    public class OverlayArgs
    {
        public bool Overlay;
        public string OverlayImageFile;
        public int OverlayX;
        public int OverlayY;
    }
}
