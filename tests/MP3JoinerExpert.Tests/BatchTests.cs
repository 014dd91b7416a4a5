/*
 * Checks the batch-join grid kept in the static table frmBatchJoin.dt. One test checks that Add To
 * Batch on the main form copies its file list and output path into one row. The other checks that
 * Join runs every row through ffmpeg, writes the good row and gathers each failure into one error
 * dialog. The table is cleared first because forms and tests share it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static MP3JoinerExpert.Tests.Forms;

namespace MP3JoinerExpert.Tests
{
    public class BatchTests
    {
        [Fact]
        public void AddToBatchTakesTheCurrentListAndItsOutputFile()
        {
            string folder = Media.Folder();
            frmMain m = new frmMain();
            m.AddFile(Media.Sine(folder, "a.mp3", 1));
            m.AddFile(Media.Sine(folder, "b.mp3", 1));
            m.ExplicitOutputFilepath = Path.Combine(folder, "out.mp3");
            frmBatchJoin.dt.Rows.Clear();

            Call(m, "mnuAddToBatch_Click");

            Assert.Single(frmBatchJoin.dt.Rows);
            string nl = Environment.NewLine;
            // The list cell holds one path per line, and every path is followed by a newline, the
            // last one included.
            Assert.Equal(Path.Combine(folder, "a.mp3") + nl + Path.Combine(folder, "b.mp3") + nl, frmBatchJoin.dt.Rows[0]["joinvideos"]);
            Assert.Equal(m.ExplicitOutputFilepath, frmBatchJoin.dt.Rows[0]["outputfile"]);
        }

        [Fact]
        public void BatchJoinsEveryRowAndReportsTheBadOne()
        {
            string folder = Media.Folder();
            frmMain m = new frmMain();
            string a = Media.Sine(folder, "a.mp3", 1, 440, "-metadata title=A"), b = Media.Sine(folder, "b.mp3", 2);
            string one = Path.Combine(folder, "one.ogg"), two = Path.Combine(folder, "two.ogg");
            frmBatchJoin.dt.Rows.Clear();
            // Row two adds a nonexistent file, so two.ogg must not be written. Row three gives an
            // output name with no folder.
            frmBatchJoin.dt.Rows.Add(a, one);
            frmBatchJoin.dt.Rows.Add(a + "\n" + Path.Combine(folder, "missing.mp3"), two);
            frmBatchJoin.dt.Rows.Add(b, "bare.ogg");
            // The tags of the first file, with an index below the first row.
            frmBatchJoin.OutputFormatResult = new OutputFormatResult { extension = ".ogg", ffmpegParameters = "-c:a libvorbis", copyMetadata = true, copyAudioIndex = 0 };
            frmBatchJoin bj = new frmBatchJoin();
            bj.Show();
            // The first row's list gets a second file through the grid: Enter adds a line.
            bj.dgBatch.CurrentCell = bj.dgBatch.Rows[0].Cells[0];
            bj.dgBatch.BeginEdit(false);
            TextBox editor = (CustomDataGridViewTextBoxEditingControl)bj.dgBatch.EditingControl;
            // OnKeyDown is protected, so reflection calls it with a Return key on the cell editor.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { new KeyEventArgs(Keys.Return) });
            editor.AppendText(b);
            string error = null;
            // This is registered before the click because the error dialog is modal. The timer's
            // ticks run inside that dialog's message loop.
            WhenShown<frmError>(f => { error = f.txtDetails.Text; f.Close(); });

            bj.btnJoin.PerformClick();

            FFMPEGInfo joined = new FFMPEGInfo(one);
            // a.mp3 lasts 1 s and the appended b.mp3 lasts 2 s, so the joined file should last
            // about 3000 ms.
            Assert.InRange(joined.DurationMsecs, 2950, 3200);
            Assert.Equal("vorbis", joined.AudioEncoder);
            Assert.Contains(new System.Collections.Generic.KeyValuePair<string, string>("title", "A"), joined.Metadata);
            Assert.False(File.Exists(two));
            Assert.Contains("missing.mp3", error);
            Assert.Contains("bare.ogg :\r\nError. Could not create Output Join File Directory !", error);
            Assert.DoesNotContain(one, error);
            // Running the batch leaves the main form's own conversion unstarted.
            Assert.False(m.ConversionStarted);
        }
    }
}
