namespace MP3JoinerExpert
{
    /// <summary>
    /// The command line as A.ArgsHelper leaves it.
    /// </summary>
    public class AppModule
    {
        public static string[] args = new string[0];
        public static bool IsFromWindowsExplorer = false;

        public static void ShowError(string message, string details)
        {
            new frmError(message, details).ShowDialog();
        }
    }
}
