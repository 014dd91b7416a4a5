using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// The program's name, its folders and data files, its file filters and its message boxes.
    /// </summary>
    public class Module
    {
        public static string AppName = "MP3JoinerExpert";

        public static string InputFilesFilter = "*.mp3;*.wav;*.ogg;*.oga;*.flac;*.m4a;*.m4b;*.aac;*.wma;*.opus;*.ac3;*.aif;*.aiff;*.amr;*.ape;*.au;*.mka;*.mp2;*.mpc;*.wv";
        public static string AudioFilesFilter = "Audio Files (" + InputFilesFilter + ")|" + InputFilesFilter + "|All Files (*.*)|*.*";

        /// <summary>
        /// Whether the name ends in one of InputFilesFilter's extensions.
        /// </summary>
        public static bool IsInputFile(string name)
        {
            int dot = name.LastIndexOf('.');
            return dot > 0 && (InputFilesFilter + ";").IndexOf("*" + name.Substring(dot).ToLower() + ";") >= 0;
        }

        public static List<string> NormalizeTempFiles = new List<string>();
        public static List<string> TempFiles = new List<string>();

        /// <summary>
        /// The folder of the program under the user's application data folder.
        /// </summary>
        public static string AppDataFolder
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AppName);
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// The output profiles: a per-user copy, seeded from the one shipped next to the program.
        /// </summary>
        public static string ProfilesFile
        {
            get
            {
                string fileName = Path.Combine(AppDataFolder, "profiles.xml");
                if (!File.Exists(fileName))
                {
                    File.Copy(Path.Combine(Application.StartupPath, "profiles.xml"), fileName, true);
                }
                return fileName;
            }
        }

        public static string EncodingOptionsFile
        {
            get { return Path.Combine(Application.StartupPath, "encoding-options.xml"); }
        }

        public static string TempPath
        {
            get
            {
                string path = Properties.Settings.Default.TempPath;
                return path != "" ? path : Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar);
            }
        }

        public static void MsgSuccess(string text)
        {
            MessageBox.Show(TranslateHelper.Translate(text), AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowErrorMsg(string text)
        {
            MessageBox.Show(TranslateHelper.Translate(text), AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowQuestionDialog(string text, string caption)
        {
            return MessageBox.Show(TranslateHelper.Translate(text), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
