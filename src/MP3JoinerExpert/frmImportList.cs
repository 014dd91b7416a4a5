using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// The dialog that asks for a list file (frmImportCSV, frmImportExcel), and the adding of the
    /// audio files that the list's cells name.
    /// </summary>
    public partial class frmImportList : CustomForm
    {
        /// <summary>
        /// The browse dialog's file filter.
        /// </summary>
        protected string Filter = "All Files (*.*)|*.*";

        public frmImportList()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = Filter;
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFilepath.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Reads the cells of the list with read, then adds each cell that names an audio file (by
        /// its extension), a relative one against the list's folder. Cells that name no audio file,
        /// such as a header or a title, are passed over. The files that could not be added are shown
        /// together in frmError. Returns false, after a message, when the list could not be read.
        /// </summary>
        protected bool ImportList(string path, Func<string, List<string>> read)
        {
            List<string> cells;
            try
            {
                cells = read(path);
            }
            catch (Exception ex)
            {
                Module.ShowErrorMsg(TranslateHelper.Translate("Error could not read file !") + " " + path + "\r\n" + ex.Message);
                return false;
            }
            frmMain main = frmMain.Instance;
            main.SilentAddErr = "";
            main.SilentAdd = true;
            foreach (string cell in cells)
            {
                string file = cell.Trim();
                if (Module.IsInputFile(file))
                {
                    main.AddFile(Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), file)));
                }
            }
            main.SilentAdd = false;
            if (main.SilentAddErr != "")
            {
                new frmError(TranslateHelper.Translate("Error while importing List !"), main.SilentAddErr).ShowDialog();
            }
            return true;
        }
    }
}
