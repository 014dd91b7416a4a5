using System;

namespace MP3JoinerExpert
{
    public class GLB : Module
    {
        public static string AppTitle = AppName;
        public static string URLPurchaseHome = "";

        public static bool Is64BitOperatingSystem
        {
            get { return Environment.Is64BitOperatingSystem; }
        }

        public static void ShowMessageBox(string text)
        {
            MsgSuccess(text);
        }
    }
}
