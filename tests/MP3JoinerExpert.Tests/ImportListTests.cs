/*
 * Feeds the main form's list from playlists, CSV and Excel files and the Edit List dialog. Each
 * test checks which files land in its dt table, compared by file name and in order. Menu handlers
 * open modal dialogs, so an answer is registered with WhenShown before the handler is called. The
 * answer fills the dialog and clicks its OK button.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static MP3JoinerExpert.Tests.Forms;

namespace MP3JoinerExpert.Tests
{
    public class ImportListTests
    {
        static string[] Listed(frmMain frm)
        {
            // Each row's "videoinfo" cell holds an FFMPEGInfo, and only the file name of its
            // Filepath is compared.
            return frm.dt.Rows.Cast<System.Data.DataRow>().Select(r => Path.GetFileName(((FFMPEGInfo)r["videoinfo"]).Filepath)).ToArray();
        }

        /// <summary>
        /// Runs a menu handler of frmMain; answer gets the dialog T it opens and closes it with OK.
        /// </summary>
        static void Menu<T>(frmMain frm, string handler, Action<T> answer) where T : Form
        {
            // This is set up before Call because the handler blocks in the modal dialog until OK
            // closes it.
            WhenShown<T>(dlg =>
            {
                answer(dlg);
                ((Button)dlg.Controls["btnOK"]).PerformClick();
            });
            Call(frm, handler);
        }

        [Theory]
        [InlineData("list.m3u", "#EXTM3U\r\n#EXTINF:1,B\r\nsub/b.wav\r\n\r\na.mp3\r\nmissing.mp3\r\n")]
        [InlineData("list.pls", "[playlist]\r\nFile1=sub/b.wav\r\nTitle1=B\r\nFile2=a.mp3\r\nFile3=missing.mp3\r\nNumberOfEntries=3\r\n")]
        [InlineData("list.xspf", "<?xml version=\"1.0\"?><playlist version=\"1\" xmlns=\"http://xspf.org/ns/0/\"><trackList><track><location>sub/b.wav</location></track><track><location>a.mp3</location></track><track><location>missing.mp3</location></track></trackList></playlist>")]
        [InlineData("absolute.xspf", "<?xml version=\"1.0\"?><playlist version=\"1\" xmlns=\"http://xspf.org/ns/0/\"><trackList><track><location>file://FOLDER/sub/b.wav</location></track><track><location>a.mp3</location></track><track><location>missing.mp3</location></track></trackList></playlist>")]
        [InlineData("list.asx", "<asx version=\"3.0\"><entry><ref href=\"sub/b.wav\"/></entry><entry><ref href=\"a.mp3\"/></entry><entry><ref href=\"missing.mp3\"/></entry></asx>")]
        public void PlaylistFormatsOpenThroughInitOpenPlayList(string name, string text)
        {
            string folder = Media.Folder();
            Media.Sine(folder, "a.mp3", 1);
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            Media.Sine(Path.Combine(folder, "sub"), "b.wav", 1);
            File.WriteAllText(Path.Combine(folder, name), text.Replace("FOLDER", folder));
            frmMain frm = new frmMain();

            // frm is not passed in, yet the assertions expect the playlist to load into this newly
            // made main form.
            PlaylistHelper.InitOpenPlayList(Path.Combine(folder, name));

            Assert.Equal(new[] { "b.wav", "a.mp3" }, Listed(frm));
            // Files that exist come in playlist order, and missing.mp3 is reported in SilentAddErr
            // by its full path instead of being added.
            Assert.Contains(Path.Combine(folder, "missing.mp3"), frm.SilentAddErr);
        }

        [Fact]
        public void CsvImportAddsTheFilesItsFieldsName()
        {
            string folder = Media.Folder();
            Media.Sine(folder, "one, two.mp3", 1);
            Media.Sine(folder, "b.wav", 1);
            string csv = Path.Combine(folder, "list.csv");
            // The first file name holds a comma, so its field is quoted. The second field names
            // b.wav with no folder, and neither the header line nor the Title column is a file.
            File.WriteAllText(csv, "Title,File\r\nFirst,\"" + Path.Combine(folder, "one, two.mp3") + "\"\r\nSecond,b.wav\r\n");
            frmMain frm = new frmMain();

            Menu<frmImportCSV>(frm, "mnuImportCSV_Click", dlg => dlg.txtFilepath.Text = csv);

            Assert.Equal(new[] { "one, two.mp3", "b.wav" }, Listed(frm));
        }

        [Fact]
        public void ExcelImportAddsTheFilesItsCellsName()
        {
            string folder = Media.Folder();
            Media.Sine(folder, "a.mp3", 1);
            Media.Sine(folder, "b.wav", 1);
            string xlsx = Path.Combine(folder, "list.xlsx");
            // A minimal .xlsx is built by hand: a workbook, its relationship to one sheet, and a
            // sheet of inline-string cells. A3 is a numeric cell, and column B names one relative
            // and one absolute file.
            using (ZipArchive zip = ZipFile(xlsx))
            {
                Entry(zip, "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"S\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Entry(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Entry(zip, "xl/worksheets/sheet1.xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" +
                    "<row r=\"1\"><c r=\"A1\" t=\"inlineStr\"><is><t>Title</t></is></c><c r=\"B1\" t=\"inlineStr\"><is><t>File</t></is></c></row>" +
                    "<row r=\"2\"><c r=\"A2\" t=\"inlineStr\"><is><t>Second</t></is></c><c r=\"B2\" t=\"inlineStr\"><is><t>b.wav</t></is></c></row>" +
                    "<row r=\"3\"><c r=\"A3\"><v>3</v></c><c r=\"B3\" t=\"inlineStr\"><is><t>" + Path.Combine(folder, "a.mp3") + "</t></is></c></row></sheetData></worksheet>");
            }
            frmMain frm = new frmMain();

            Menu<frmImportExcel>(frm, "mnuImportExcel_Click", dlg => dlg.txtFilepath.Text = xlsx);

            // Only the two file cells come through, in row order.
            Assert.Equal(new[] { "b.wav", "a.mp3" }, Listed(frm));
        }

        static ZipArchive ZipFile(string path)
        {
            // The archive owns the created file stream and closes it when it is disposed at the
            // end of the using block.
            return new ZipArchive(File.Create(path), ZipArchiveMode.Create);
        }

        static void Entry(ZipArchive zip, string name, string xml)
        {
            // UTF8Encoding(false) writes the XML without a byte-order mark.
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
            {
                writer.Write(xml);
            }
        }

        [Fact]
        public void EditListOkReplacesTheListWithItsLines()
        {
            string folder = Media.Folder();
            frmMain frm = new frmMain();
            frm.AddFile(Media.Sine(folder, "a.mp3", 1));
            frm.AddFile(Media.Sine(folder, "b.wav", 1));
            frm.AddFile(Media.Sine(folder, "c.mp3", 1));
            string shown = null;

            // The dialog shows the list's full paths, and the answer drops the b.wav line before
            // OK.
            Menu<frmMultipleFiles>(frm, "mnuEditList_Click", dlg =>
            {
                shown = dlg.txtFiles.Text;
                dlg.txtFiles.Lines = dlg.txtFiles.Lines.Where(l => !l.EndsWith("b.wav")).ToArray();
            });

            Assert.Contains(Path.Combine(folder, "b.wav"), shown);
            // OK rebuilds the list from the lines that remain.
            Assert.Equal(new[] { "a.mp3", "c.mp3" }, Listed(frm));
        }
    }
}
