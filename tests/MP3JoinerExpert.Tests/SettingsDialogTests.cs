/*
 * Tests for the options dialog, where OK persists the edits and Cancel does not, and for the
 * dialog that works out a bitrate from a target file size. ClickClosingBoxes clicks a button that
 * may open message boxes and closes each box in turn, so no test blocks on one. Settings are reset
 * or reloaded around the checks so that only saved values are compared.
 */
using System.Windows.Forms;
using MP3JoinerExpert.Properties;
using Xunit;
using static MP3JoinerExpert.Tests.Forms;

namespace MP3JoinerExpert.Tests
{
    public class SettingsDialogTests
    {
        // Clicks the button and closes the message boxes it shows; returns how many there were.
        static int ClickClosingBoxes(Form frm, string button)
        {
            int boxes = 0;
            // A Windows Forms Timer ticks on the UI thread through the message loop, so it keeps
            // firing while a modal box opened by the click runs its own loop.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    // A box is recognised as a modal form titled with the program name; the break
                    // closes at most one per tick.
                    if (f.Modal && f.Text == Module.AppName)
                    {
                        boxes++;
                        f.Close();
                        break;
                    }
                }
            };
            timer.Start();
            Field<Button>(frm, button).PerformClick();
            // The click has returned by now, so the timer is disposed to stop it from closing
            // forms in later code.
            timer.Dispose();
            return boxes;
        }

        static frmOptions EditOptions()
        {
            frmOptions frm = new frmOptions();
            frm.Show();
            Field<CheckBox>(frm, "chkShowMsgOnSuccess").Checked = false;
            Field<NumericUpDown>(frm, "nudEffectPreviewSeconds").Value = 25;
            // Index 2 of this combo box is expected to be saved as FFMPEG64Bit = 2.
            Field<ComboBox>(frm, "cmbFFMpeg").SelectedIndex = 2;
            Field<TextBox>(frm, "txtTempPath").Text = "/tmp";
            return frm;
        }

        [Fact]
        public void OptionsOkSavesAndCancelLeavesTheSettings()
        {
            Settings.Default.Reset();
            Field<Button>(EditOptions(), "btnCancel").PerformClick();
            // Reload reads back what was saved, so the checks see persisted values rather than
            // in-memory edits.
            Settings.Default.Reload();
            // After Cancel the defaults remain: true, 10 and 0.
            Assert.True(Settings.Default.ShowMsgOnSuccess);
            Assert.Equal(10, Settings.Default.EffectPreviewSeconds);
            Assert.Equal(0, Settings.Default.FFMPEG64Bit);

            Field<Button>(EditOptions(), "btnOK").PerformClick();
            Settings.Default.Reload();
            Assert.False(Settings.Default.ShowMsgOnSuccess);
            Assert.Equal(25, Settings.Default.EffectPreviewSeconds);
            Assert.Equal(2, Settings.Default.FFMPEG64Bit);
            Assert.Equal("/tmp", Settings.Default.TempPath);
            Settings.Default.Reset();
        }

        static frmFileSizeBitrates Bitrates(decimal bytes)
        {
            frmFileSizeBitrates frm = new frmFileSizeBitrates();
            frm.Show();
            // Unit index 0, so nudSize is taken as the bytes passed in.
            Field<ComboBox>(frm, "cmbUnit").SelectedIndex = 0;
            Field<NumericUpDown>(frm, "nudSize").Value = bytes;
            return frm;
        }

        [Fact]
        public void BitrateGivesTheTargetSize()
        {
            // A 60 s file in the main list gives the duration the bitrate is worked out from.
            new frmMain().AddFile(Media.Sine(Media.Folder(), "a.wav", 60));
            Settings.Default.OFAudioBitrate = "";
            frmFileSizeBitrates frm = Bitrates(960000);

            // 960000 bytes × 8 = 7680000 bits, over 60 s this is 128000 bit/s, shown as 128
            // kbit/s.
            Assert.Equal("128 kbit/s", Field<Label>(frm, "lblBitrateValue").Text);
            Assert.Equal(0, ClickClosingBoxes(frm, "btnOK"));
            Assert.Equal("128k", Settings.Default.OFAudioBitrate);
        }

        [Fact]
        public void BitrateRefusesAnEmptyListAndASizeOfZero()
        {
            Settings.Default.OFAudioBitrate = "";
            frmMain main = new frmMain();
            // With the main list empty, OK shows one message box.
            Assert.Equal(1, ClickClosingBoxes(Bitrates(960000), "btnOK"));
            main.AddFile(Media.Sine(Media.Folder(), "a.wav", 60));
            // A size of 0 also shows one box, and the setting stays empty.
            Assert.Equal(1, ClickClosingBoxes(Bitrates(0), "btnOK"));
            Assert.Equal("", Settings.Default.OFAudioBitrate);
        }
    }
}
