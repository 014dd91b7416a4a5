using System.Collections.Generic;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace MP3JoinerExpert
{
    /// <summary>
    /// Import CSV: asks for a CSV file and adds the audio files that its fields name.
    /// </summary>
    public class frmImportCSV : frmImportList
    {
        public frmImportCSV()
        {
            this.Text = TranslateHelper.Translate("Import CSV");
            this.lblFilepath.Text = TranslateHelper.Translate("CSV File :");
            this.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
        }

        /// <summary>
        /// Reads the file as comma separated fields, quoted ones with commas or doubled quotes
        /// inside, and adds the audio files named. Returns whether the file could be read.
        /// </summary>
        public bool ImportCSV(string path)
        {
            return ImportList(path, delegate(string file)
            {
                List<string> cells = new List<string>();
                using (TextFieldParser parser = new TextFieldParser(file, Encoding.Default, true))
                {
                    parser.SetDelimiters(",");
                    parser.HasFieldsEnclosedInQuotes = true;
                    while (!parser.EndOfData)
                    {
                        cells.AddRange(parser.ReadFields());
                    }
                }
                return cells;
            });
        }
    }
}
