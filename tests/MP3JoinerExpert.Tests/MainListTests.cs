using System.IO;
using Xunit;

namespace MP3JoinerExpert.Tests
{
    public class MainListTests
    {
        [Fact]
        public void AddFileAndFolderReadTheFilesAndRefuseUnreadableOnes()
        {
            string folder = Media.Folder();
            Media.Sine(folder, "b.mp3", 2, 440, "-ac 2 -b:a 128k -metadata title=Second");
            Media.Sine(folder, "a.wav", 1);
            File.WriteAllText(Path.Combine(folder, "bad.mp3"), "not audio");
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not listed");
            frmMain frm = new frmMain();
            frm.SilentAdd = true;

            frm.AddFolder(folder);

            Assert.Equal(2, frm.dt.Rows.Count);
            FFMPEGInfo info = (FFMPEGInfo)frm.dt.Rows[1]["videoinfo"];
            Assert.Equal(Path.Combine(folder, "b.mp3"), info.Filepath);
            Assert.InRange(info.DurationMsecs, 1900, 2200);
            Assert.Equal("44100", info.AudioSamplingRate);
            Assert.Equal("stereo", info.AudioChannels);
            Assert.Equal("mp3", info.AudioEncoder);
            Assert.Equal("128 kb/s", info.AudioBitRate);
            Assert.Contains(((System.Data.DataTable)frm.dt.Rows[1]["metadata"]).Select("tagname='title'"), r => (string)r["tagvalue"] == "Second");
            Assert.Contains("bad.mp3", frm.SilentAddErr);
        }
    }
}
