namespace MP3JoinerExpert
{
    /// <summary>
    /// Text drawn over a video; an audio join passes none.
    /// </summary>
    public class DrawTextArgs
    {
    }
}
