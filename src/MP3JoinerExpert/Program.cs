using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MP3JoinerExpert
{
    static class Program
    {
        /// <summary>
        /// The trial's first-run and last-run times are kept under HKCU\MP3_Joiner_Key in the
        /// yyyyMMddHHmmss layout of frmPurchase.ParseDate. frmPurchase decides: while the trial
        /// runs it creates frmMain, which then runs with the files given on the command line.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string now = DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            string datefrom;
            string datelast;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("MP3_Joiner_Key"))
            {
                datefrom = (string)key.GetValue("DateFrom", now);
                datelast = (string)key.GetValue("DateLast", now);
                key.SetValue("DateFrom", datefrom);
                if (string.CompareOrdinal(now, datelast) > 0)
                {
                    key.SetValue("DateLast", now);
                }
            }

            frmPurchase frm = new frmPurchase(DisplayMessageType1.License_N_Days_Remaining, datefrom, datelast);
            if (frmMain.Instance == null)
            {
                Application.Run(frm);
                return;
            }
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            A.ArgsHelper.ParseArguments(args);
            Application.Run(frmMain.Instance);
        }
    }
}
