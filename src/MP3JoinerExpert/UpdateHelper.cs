namespace MP3JoinerExpert
{
    /// <summary>
    /// Stand-in for the maker's update server: there is no network, and it reports no newer
    /// version.
    /// </summary>
    public class UpdateHelper
    {
        public static bool InitializeCheckVersion()
        {
            return false;
        }
    }
}
