using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace MP3JoinerExpert
{
    /// <summary>
    /// Import Excel: asks for an .xls or .xlsx file and adds the audio files that its cells name.
    /// </summary>
    public class frmImportExcel : frmImportList
    {
        public frmImportExcel()
        {
            this.Text = TranslateHelper.Translate("Import Excel");
            this.lblFilepath.Text = TranslateHelper.Translate("Excel File :");
            this.Filter = "Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx|All Files (*.*)|*.*";
        }

        /// <summary>
        /// Reads every cell of every sheet, row by row, and adds the audio files named.
        /// </summary>
        public void ImportListExcel(string path)
        {
            ImportList(path, delegate(string file)
            {
                List<string> cells = new List<string>();
                using (FileStream stream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                {
                    do
                    {
                        while (reader.Read())
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                if (reader.GetValue(i) != null)
                                {
                                    cells.Add(reader.GetValue(i).ToString());
                                }
                            }
                        }
                    }
                    while (reader.NextResult());
                }
                return cells;
            });
        }
    }
}
