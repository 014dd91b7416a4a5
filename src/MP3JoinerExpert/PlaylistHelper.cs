namespace MP3JoinerExpert
{
    /// <summary>
    /// Opens a playlist (M3U, M3U8, TXT, PLS, XSPF, ASX) into the main list. A.PlaylistImporter
    /// reads it and collects what it could not add in frmMain.SilentAddErr.
    /// </summary>
    public class PlaylistHelper
    {
        public static void InitOpenPlayList(string fileName)
        {
            A.PlaylistImporter.ImportPlaylist(fileName);
        }
    }
}
