/*
 * Tests for the output format dialog, the profile editor and the metadata editor. They drive
 * private controls and click handlers by name through the statically imported Forms.Field and
 * Forms.Call, so renaming a control or handler breaks them. Open first creates a main form with
 * one generated file, which the dialog reads as its input. The tests also write to
 * Settings.Default and to the static frmMetadata.dtMetadata, and reset them where a later test
 * could be affected.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MP3JoinerExpert;
using MP3JoinerExpert.Properties;
using Xunit;
using static MP3JoinerExpert.Tests.Forms;

namespace MP3JoinerExpert.Tests
{
    public class OutputFormatTests
    {
        /// <summary>
        /// Item captions in display order, used to compare whole lists.
        /// </summary>
        static string[] Texts(ListView lv)
        {
            return lv.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        static frmOutputFormat Open(string category)
        {
            // The new main form's list holds one file, which the dialog opened next is expected to
            // use as its input.
            new frmMain().AddFile(Media.Sine(Media.Folder(), "a.mp3", 1));
            frmOutputFormat f = new frmOutputFormat();
            f.Show();
            Pick(f, "lvCategory", category);
            return f;
        }

        static void Pick(frmOutputFormat f, string list, string text)
        {
            // Selects the first item whose caption matches exactly; First throws if there is none,
            // which fails the test.
            Field<ListView>(f, list).Items.Cast<ListViewItem>().First(i => i.Text == text).Selected = true;
        }

        [Fact]
        public void ProfilesAreListedByCategoryAndOKFillsTheRecentList()
        {
            // Deleting the user's profiles.xml and clearing the saved selection leaves only the
            // shipped profiles and an empty recent list.
            File.Delete(Path.Combine(Module.AppDataFolder, "profiles.xml"));
            Settings.Default.SelectedProfile = "";
            Settings.Default.SelectedProfileCategory = "";

            frmOutputFormat f = Open("Recent Profiles");
            // Recent Profiles comes first, then the categories in alphabetical order.
            Assert.Equal(new[] { "Recent Profiles", "FLAC", "M4A / AAC", "MP3", "OGG Vorbis", "Opus", "WAV", "WMA" },
                Texts(Field<ListView>(f, "lvCategory")));
            Assert.Empty(Texts(Field<ListView>(f, "lvProfile")));

            frmProfile p = new frmProfile(true);
            p.txtProfileName.Text = "my'wav";
            Field<TextBox>(p, "txtLabel").Text = "A WAV of mine";
            p.cmbCategory.Text = "WAV";
            Field<ComboBox>(p, "cmbExtension").Text = ".wav";
            Field<TextBox>(p, "txtParameters").Text = "-c:a pcm_s16le";
            // Call invokes the private click handler directly, without needing a visible button.
            Call(p, "btnOK_Click");
            Assert.Equal("mywav", p.txtProfileName.Text);

            Pick(f, "lvCategory", "WAV");
            // The new profile's label appears in the WAV category ahead of the shipped WAV
            // profiles.
            Assert.Equal(new[] { "A WAV of mine", "WAV - CD Quality (44.1 kHz, 16 bit, Stereo)", "WAV - PCM 16 bit", "WAV - PCM 24 bit" },
                Texts(Field<ListView>(f, "lvProfile")));
            Pick(f, "lvProfile", "A WAV of mine");
            Call(f, "btnOK2_Click");
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal(".wav", f.Extension);
            // The setting keeps the profile's name, not its label.
            Assert.Equal("mywav", Settings.Default.SelectedProfile);

            f = Open("MP3");
            Pick(f, "lvProfile", "MP3 - 192 kbps");
            Call(f, "btnOK2_Click");
            Assert.Equal("-c:a libmp3lame -b:a 192k", f.FFMpegParameters);

            f = Open("Recent Profiles");
            Assert.Equal(new[] { "A WAV of mine", "MP3 - 192 kbps" }, Texts(Field<ListView>(f, "lvProfile")));
            // Names are sorted before comparing because only the set of recent profiles is checked
            // here, not their stored order.
            Assert.Equal(new[] { "mp3_192", "mywav" },
                Field<List<SelectedCategoryProfile>>(f, "selectedCategoryProfiles").Select(s => s.Name).OrderBy(s => s));

            // A profile confirmed from the recent list is selected there again on the next opening.
            Pick(f, "lvProfile", "A WAV of mine");
            // Confirming from the recent list, then opening a fresh dialog without picking
            // anything, checks that the selection is restored.
            Call(f, "btnOK2_Click");
            f = new frmOutputFormat();
            f.Show();
            Assert.Equal("A WAV of mine", Field<ListView>(f, "lvProfile").SelectedItems[0].Text);
        }

        [Fact]
        public void ParametersTabListsTheCodecOptionsAndWritesOnlyChangedOnes()
        {
            frmOutputFormat f = Open("MP3");
            Pick(f, "lvProfile", "MP3 - 128 kbps");
            TabControl tabs = Field<TabControl>(f, "tabControl1");
            // Showing the Parameters tab builds one control per codec option; parametersControls
            // lines up with f.parameters by index, which the lookups below rely on.
            tabs.SelectedTab = Field<TabPage>(f, "tabPageParameters");

            List<Control> controls = Field<List<Control>>(f, "parametersControls");
            string[] names = f.parameters.Select(p => p.parameter).ToArray();
            Assert.Contains("reservoir", names);
            Assert.Contains("id3v2_version", names);
            // A boolean option is shown as a CheckBox, which is why the control is cast that way
            // below.
            Assert.Equal(EncoderMuxerParameter.valueTypeEnum.boolean, f.parameters[System.Array.IndexOf(names, "reservoir")].valueType);
            // Before any edit no option counts as changed, so nothing is added.
            Assert.Equal("", (string)Call(f, "GetSelectedParameters"));

            ((CheckBox)controls[System.Array.IndexOf(names, "reservoir")]).Checked = false;
            ((NumericUpDown)controls[System.Array.IndexOf(names, "id3v2_version")]).Value = 3;
            Call(f, "btnOK2_Click");
            // Only the two edited options are appended, each as "-name value"; the unchecked box
            // is written as 0, and the string ends in spaces.
            Assert.Equal("-c:a libmp3lame -b:a 128k -reservoir 0 -id3v2_version 3  ", f.FFMpegParameters);

            string output = Path.Combine(Media.Folder(), "out.mp3");
            // The parameters are joined directly to the quoted output path, so this relies on
            // their trailing space; a file over 1000 bytes shows ffmpeg accepted the options.
            ProcessHelper.RunFFMpeg("-y -f lavfi -i sine=duration=1 " + f.FFMpegParameters + "\"" + output + "\"");
            Assert.True(new FileInfo(output).Length > 1000);

            // Options edited for one codec do not follow another profile picked from another tab.
            tabs.SelectedTab = Field<TabPage>(f, "tabPage2");
            Pick(f, "lvCategory", "WAV");
            Pick(f, "lvProfile", "WAV - PCM 16 bit");
            Call(f, "btnOK2_Click");
            Assert.Equal("-c:a pcm_s16le", f.FFMpegParameters);

            // A decimal option is written with a point in a culture with a decimal comma.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE formats 2.5 as "2,5", and the expected string shows the option must still be
            // written with a point.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                f = Open("Opus");
                Pick(f, "lvProfile", "Opus - 128 kbps");
                Field<TabControl>(f, "tabControl1").SelectedTab = Field<TabPage>(f, "tabPageParameters");
                ((NumericUpDown)Field<List<Control>>(f, "parametersControls")[f.parameters.FindIndex(p => p.parameter == "frame_duration")]).Value = 2.5m;
                Call(f, "btnOK2_Click");
                Assert.Equal("-c:a libopus -b:a 128k -frame_duration 2.5  ", f.FFMpegParameters);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CopyMetadataKeepsTheChosenInputAndTheEditorWorksWithAnEmptyList()
        {
            // Clears the static tag table so tags from an earlier test are not reused.
            frmMetadata.dtMetadata = null;
            string a = Media.Sine(Media.Folder(), "a.mp3", 1);
            new frmMain().AddFile(a);
            // The same file is added twice, the second time through frmMain.Instance, so two
            // inputs exist and 2 is a valid input number.
            frmMain.Instance.AddFile(a);
            frmOutputFormat f = new frmOutputFormat();
            f.Show();
            Pick(f, "lvCategory", "MP3");
            Field<CheckBox>(f, "chkCopyMetadata").Checked = true;
            Field<NumericUpDown>(f, "nudMetadata").Value = 2;
            Call(f, "btnOK2_Click");
            f = new frmOutputFormat();
            f.Show();
            // A fresh dialog shows the input number chosen before OK.
            Assert.Equal(2, Field<NumericUpDown>(f, "nudMetadata").Value);

            // With the main list empty, OK and the batch dialog's metadata editor, opened twice.
            new frmMain();
            f = new frmOutputFormat();
            f.Show();
            Pick(f, "lvCategory", "MP3");
            Call(f, "btnOK2_Click");
            Assert.Equal(DialogResult.OK, f.DialogResult);
            f = new frmOutputFormat(true);
            f.Show();
            for (int i = 0; i < 2; i++)
            {
                // WhenShown is set before the click so that the metadata editor opened by
                // btnMetadata_Click is answered with its OK handler; the loop checks that a second
                // opening works too.
                WhenShown<frmMetadata>(m => Call(m, "btnOK_Click"));
                Call(f, "btnMetadata_Click");
                Assert.True(Field<CheckBox>(f, "chkMetadataEdit").Checked);
            }
        }

        [Fact]
        public void MetadataEditorOKKeepsTheEditedTags()
        {
            DataTable dt = new DataTable("table");
            dt.Columns.Add("tagname");
            dt.Columns.Add("tagvalue");
            dt.Rows.Add("title", "Old Title");
            dt.Rows.Add("genre", "Rock");
            // Two tags in the static table that the editor opens with.
            frmMetadata.dtMetadata = dt;
            Media.ShipDataFiles();
            Settings.Default.AlbumArtImageFile = FFMpegAlbumArtHelper.SameAsInputFile;
            Settings.Default.SameAsInputAlbumArtImageFile = FFMpegAlbumArtHelper.None;

            frmMetadata f = new frmMetadata();
            f.Show();
            DataGridView grid = Field<DataGridView>(f, "dgMetadata");
            // The added row is expected to become row 2 and to come out as an album tag once its
            // value is filled in.
            Call(f, "tsbAdd_Click");
            grid.Rows[2].Cells[1].Value = "An Album";
            // Making row 0 (title) current means the remove button deletes that row.
            grid.CurrentCell = grid.Rows[0].Cells[1];
            Call(f, "tsbRemove_Click");
            Field<CheckBox>(f, "chkID3v2_3").Checked = false;
            Call(f, "btnOK_Click");

            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.False(Settings.Default.MetadataID3v2_3);
            // Title is gone, genre is kept, and the added album tag follows it.
            Assert.Equal(new[] { "genre=Rock", "album=An Album" },
                frmMetadata.dtMetadata.Rows.Cast<DataRow>().Select(r => r["tagname"] + "=" + r["tagvalue"]));
        }

        [Fact]
        public void MetadataEditorFirstOpenedInARunTakesTheInputFileTags()
        {
            // The tags as the program starts: as the field's initializer, if any, leaves them.
            frmMetadata.dtMetadata = null;
            // Runs the static initializer again if one exists, so the tags start as they would
            // when the program starts.
            typeof(frmMetadata).TypeInitializer?.Invoke(null, null);
            Media.ShipDataFiles();
            // The tags are expected to be read from this file, whose title is First.
            Settings.Default.AlbumAudioFile = Media.Sine(Media.Folder(), "a.mp3", 1, 440, "-metadata title=First");
            Settings.Default.SameAsInputAlbumArtImageFile = FFMpegAlbumArtHelper.None;

            frmMetadata f = new frmMetadata();
            f.Show();
            Call(f, "tsbAdd_Click");
            Call(f, "btnOK_Click");
            Assert.Contains("title=First", frmMetadata.dtMetadata.Rows.Cast<DataRow>().Select(r => r["tagname"] + "=" + r["tagvalue"]));
            Settings.Default.Reset();
        }

        [Fact]
        public void MetadataEditorOKStoresTheAlbumArtChoiceShownAndOpensWithAnUnreadableImage()
        {
            string cover = Path.Combine(Media.Folder(), "cover.png");
            // An 8×8 PNG written so that a real image path exists.
            new System.Drawing.Bitmap(8, 8).Save(cover);
            frmMetadata.dtMetadata = new DataTable();
            frmMetadata.dtMetadata.Columns.Add("tagname");
            frmMetadata.dtMetadata.Columns.Add("tagvalue");
            Media.ShipDataFiles();
            Settings.Default.SameAsInputAlbumArtImageFile = FFMpegAlbumArtHelper.None;
            Settings.Default.KeepAlbumArt = false;
            frmMetadata f = new frmMetadata();
            f.Show();
            Call(f, "btnOK_Click");
            // OK on an unchanged editor keeps KeepAlbumArt false.
            Assert.False(Settings.Default.KeepAlbumArt);

            Settings.Default.KeepAlbumArt = true;
            Settings.Default.AlbumArtImageFile = cover;
            f = new frmMetadata();
            f.Show();
            f.cmbImageFile.SelectedIndex = 0;
            Call(f, "btnOK_Click");
            // Item 0 is expected to store FFMpegAlbumArtHelper.SameAsInputFile as the image
            // choice.
            Assert.Equal(FFMpegAlbumArtHelper.SameAsInputFile, Settings.Default.AlbumArtImageFile);

            // A path that does not exist, so the editor must still open with it saved.
            Settings.Default.AlbumArtImageFile = cover + ".gone";
            f = new frmMetadata();
            f.Show();
            // A text file added as an image choice; selecting it must leave the picture box empty
            // rather than fail.
            f.cmbImageFile.Items.Add(Path.Combine(Application.StartupPath, "Genres.txt"));
            f.cmbImageFile.SelectedIndex = 3;
            Assert.Null(Field<PictureBox>(f, "picAlbumArt").Image);
            Settings.Default.Reset();
        }
    }
}
