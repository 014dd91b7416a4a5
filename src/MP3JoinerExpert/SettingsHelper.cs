namespace MP3JoinerExpert
{
    public class SettingsHelper
    {
        /// <summary>
        /// Set when the trial check has ended the program; frmPurchase_Load then exits again.
        /// </summary>
        public static bool RenMove = false;
    }
}
