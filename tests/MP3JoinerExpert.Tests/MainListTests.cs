/*
 * Tests for the main form's file list. Each test makes tone files with Media.Sine in a fresh temp
 * folder and then reads frm.dt, whose rows carry "filename", a "videoinfo" FFMPEGInfo and a
 * "metadata" DataTable of tagname/tagvalue pairs. The tests cover adding a folder with SilentAdd
 * on, loading a quoted list file given as a "-tempfile:" argument, what the Exit menu leaves
 * behind, and reordering through mnuSort.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MP3JoinerExpert.Tests
{
    public class MainListTests
    {
        [Fact]
        public void AddFileAndFolderReadTheFilesAndRefuseUnreadableOnes()
        {
            string folder = Media.Folder();
            // The trailing argument goes straight onto the ffmpeg command line, so this file is
            // stereo at 128k with a title tag, which the assertions below read back.
            Media.Sine(folder, "b.mp3", 2, 440, "-ac 2 -b:a 128k -metadata title=Second");
            Media.Sine(folder, "a.wav", 1);
            // bad.mp3 has an audio extension but holds text, so reading it should fail, while
            // notes.txt should be skipped for its extension alone.
            File.WriteAllText(Path.Combine(folder, "bad.mp3"), "not audio");
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not listed");
            frmMain frm = new frmMain();
            // With SilentAdd on, the test expects the refusal of bad.mp3 to be reported in
            // SilentAddErr.
            frm.SilentAdd = true;

            frm.AddFolder(folder);

            // Only a.wav and b.mp3 make it in: bad.mp3 is refused and notes.txt is never listed.
            Assert.Equal(2, frm.dt.Rows.Count);
            // Index 1 is expected to be b.mp3, with a.wav listed before it.
            FFMPEGInfo info = (FFMPEGInfo)frm.dt.Rows[1]["videoinfo"];
            Assert.Equal(Path.Combine(folder, "b.mp3"), info.Filepath);
            // The range leaves slack around the 2000 ms length of the generated tone.
            Assert.InRange(info.DurationMsecs, 1900, 2200);
            Assert.Equal("44100", info.AudioSamplingRate);
            Assert.Equal("stereo", info.AudioChannels);
            Assert.Equal("mp3", info.AudioEncoder);
            Assert.Equal("128 kb/s", info.AudioBitRate);
            // The "metadata" cell is a DataTable, so Select with a filter string finds the title
            // tag row.
            Assert.Contains(((System.Data.DataTable)frm.dt.Rows[1]["metadata"]).Select("tagname='title'"), r => (string)r["tagvalue"] == "Second");
            Assert.Contains("bad.mp3", frm.SilentAddErr);
        }

        /// <summary>
        /// Returns the "filename" column in row order, so tests can compare the list order after
        /// loading or sorting.
        /// </summary>
        static string[] Names(frmMain frm)
        {
            return frm.dt.Rows.Cast<DataRow>().Select(r => (string)r["filename"]).ToArray();
        }

        [Fact]
        public void ATempFileListOnTheCommandLineLoadsItsFilesAndFolders()
        {
            string folder = Media.Folder();
            // The space in the folder name, like the one in "one two.mp3", checks that quoted
            // paths in the list are kept whole.
            string sub = Path.Combine(folder, "sub folder");
            Directory.CreateDirectory(sub);
            string one = Media.Sine(folder, "one two.mp3", 1);
            Media.Sine(sub, "three.wav", 1);
            string list = Path.Combine(folder, "list.txt");
            // The list is written as UTF-16 (Encoding.Unicode), with each path in double quotes
            // and separated by a space.
            File.WriteAllText(list, "\"" + one + "\" \"" + sub + "\"", Encoding.Unicode);
            frmMain frm = new frmMain();

            // No form is passed in, yet the files are expected in frm, the main form created just
            // before.
            Assert.True(A.ArgsHelper.ParseArguments(new[] { "-tempfile:" + list }));

            // The folder entry expands to its file, which is listed after the single file in list
            // order.
            Assert.Equal(new[] { "one two.mp3", "three.wav" }, Names(frm));
            Assert.False(File.Exists(list));
        }

        [Fact]
        public void ExitSavesTheChoiceStopsTheChildAndDeletesTempFiles()
        {
            // An empty file registered in Module.TempFiles, which the Exit path is expected to
            // delete.
            string temp = Path.Combine(Media.Folder(), "temp.wav");
            File.WriteAllText(temp, "");
            Module.TempFiles.Add(temp);
            frmMain frm = new frmMain();
            frm.Show();
            // Index 8 of the "when finished" drop-down is clicked so that WhenFinishedIndex can be
            // checked after exit.
            Forms.Field<ToolStripMenuItem>(frm, "whenFinishedToolStripMenuItem").DropDownItems[8].PerformClick();
            // A 30-second sleep process is put in psFFMpeg so that exit has a running child to
            // stop; this needs a sleep command on the path.
            frm.psFFMpeg = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("sleep", "30") { UseShellExecute = false });

            Forms.Field<ToolStripMenuItem>(frm, "mnuExit").PerformClick();

            Assert.True(frm.IsDisposed);
            // The process ending within 5 s, long before its 30 s, shows exit stopped it.
            Assert.True(frm.psFFMpeg.WaitForExit(5000));
            Assert.False(File.Exists(temp));
            Assert.Equal(8, Properties.Settings.Default.WhenFinishedIndex);
            // Resets the settings so the saved index does not carry into other tests.
            Properties.Settings.Default.Reset();
        }

        [Fact]
        public void TheSortMenuReordersTheList()
        {
            string folder = Media.Folder();
            // The durations (3, 1, 2 s) and titles (Beta, Gamma, Alpha) are chosen so that sorting
            // by duration and by title give different orders.
            Media.Sine(folder, "a.mp3", 3, 440, "-metadata title=Beta");
            Media.Sine(folder, "b.mp3", 1, 440, "-metadata title=Gamma");
            Media.Sine(folder, "c.mp3", 2, 440, "-metadata title=Alpha");
            frmMain frm = new frmMain();
            frm.AddFolder(folder);
            ToolStripItem[] items = frm.mnuSort.DropDownItems.Cast<ToolStripItem>().ToArray();

            items.First(i => i.Text == "Duration").PerformClick();
            // Ascending duration: b (1 s), c (2 s), a (3 s).
            Assert.Equal(new[] { "b.mp3", "c.mp3", "a.mp3" }, Names(frm));
            // Sort Descending is toggled first, so Title then orders Gamma, Beta, Alpha, which is
            // b, a, c.
            items.First(i => i.Text == "Sort Descending").PerformClick();
            items.First(i => i.Text == "Title").PerformClick();
            Assert.Equal(new[] { "b.mp3", "a.mp3", "c.mp3" }, Names(frm));
            // Sorting must reorder rows inside dt rather than bind the grid to another table.
            Assert.Same(frm.dt, frm.dgFiles.DataSource);
        }
    }
}
