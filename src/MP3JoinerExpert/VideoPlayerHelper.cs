using System;

namespace MP3JoinerExpert
{
    public class VideoPlayerHelper
    {
        /// <summary>
        /// A position as mplayer's -ss reads it: hh:mm:ss.fff.
        /// </summary>
        public static string TimeCode(int msecs)
        {
            return TimeSpan.FromMilliseconds(msecs).ToString(@"hh\:mm\:ss\.fff");
        }
    }
}
