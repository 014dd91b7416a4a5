/*
 * Opens frmEffect for one effect at a time and sets the editor control it puts in its fplEffect
 * panel. Each test checks the ffmpeg filter text the form builds, read through its private
 * GetTextArg by reflection. Some tests also hand that text to ffmpeg to show that ffmpeg accepts
 * it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MP3JoinerExpert;
using Xunit;
using static MP3JoinerExpert.Tests.Forms;
using E = MP3JoinerExpert.frmEffect.EffectType;

namespace MP3JoinerExpert.Tests
{
    public class EffectTests
    {
        static string TextArg(frmEffect f)
        {
            return (string)Call(f, "GetTextArg");
        }

        static Control Editor(frmEffect f)
        {
            // The editor under test is the first control in the panel.
            return Field<FlowLayoutPanel>(f, "fplEffect").Controls[0];
        }

        /// <summary>
        /// The dialog as the output-format dialog shows it; Close() also clears the editors' Instances.
        /// </summary>
        static frmEffect Open(E effect, string input = "in.mp3")
        {
            frmEffect f = new frmEffect(effect, input);
            // Show raises the form's Load, and DoEvents lets pending layout and messages run
            // before the test reads controls.
            f.Show();
            Application.DoEvents();
            return f;
        }

        [Theory]
        [InlineData(E.FadeIn, "afade=t=in:st=0:curve=losi:d=1")]
        [InlineData(E.FadeOut, "afade=t=out:st=0:curve=losi:d=1")]
        [InlineData(E.AllPass, "allpass=f=3000:width_type=s:w=0.71")]
        [InlineData(E.BandReject, "bandreject=f=3000:width_type=s:w=0.5")]
        [InlineData(E.BandPass, "bandpass=f=3000:width_type=s:w=0.5:csg=0")]
        [InlineData(E.Bass, "bass=g=0:f=100:width_type=s:w=0.5")]
        [InlineData(E.Treble, "treble=g=0:f=3000:width_type=s:w=0.5")]
        [InlineData(E.Highpass, "highpass=p=2:f=3000:width_type=s:w=0.707")]
        [InlineData(E.Lowpass, "lowpass=p=2:f=500:width_type=s:w=0.707")]
        [InlineData(E.Bs2b, "bs2b=fcut=700:feed=45")]
        [InlineData(E.Phaser, "aphaser=in_gain=0.4:out_gain=0.74:delay=3:decay=0.4:speed=0.5:type=s")]
        [InlineData(E.Flanger, "flanger=delay=0:depth=2:regen=0:width=71:speed=0.5:shape=triangular:phase=25:interp=quadratic")]
        public void EditorGivesFilterTextWithDefaultsAndLastChoices(E effect, string expected)
        {
            frmEffect f = Open(effect);
            foreach (ComboBox c in Editor(f).Controls.OfType<ComboBox>())
            {
                // Every combo box is moved to its last item. The expected text therefore pairs
                // each effect's default numbers with the last choice of every list, such as
                // curve=losi or width_type=s.
                c.SelectedIndex = c.Items.Count - 1;
            }
            Assert.Equal(expected, TextArg(f));
            f.Close();
        }

        [Fact]
        public void SilenceRemoveUsesTheStopValues()
        {
            frmEffect f = Open(E.SilenceRemove);
            ucSilenceRemove sr = (ucSilenceRemove)Editor(f);
            sr.nudStartPeriods.Value = 1;
            // A stop period count of -1, a 0.5 s duration, -40 with the second threshold unit and
            // Leave Silence ticked should all appear at the end of the text.
            sr.nudStopPeriods.Value = -1;
            sr.nudStopDuration.Value = 0.5M;
            sr.nudStopThreshold.Value = -40;
            sr.cmbStopThreshold.SelectedIndex = 1;
            sr.chkLeaveSilence.Checked = true;
            string text = TextArg(f);
            Assert.EndsWith("start_periods=1:start_duration=0:start_threshold=0:stop_periods=-1:stop_duration=0.5:stop_threshold=-40dB:stop_silence=0.5", text);
            // A one-second lavfi sine goes through the filter to the null muxer, and ffmpeg's
            // output must hold no "Error".
            Assert.DoesNotContain("Error", ProcessHelper.RunFFMpeg("-f lavfi -i sine=duration=1 -af \"" + text + "\" -f null -"));
            f.Close();
        }

        [Fact]
        public void EqualizerArgumentsFollowTheSliders()
        {
            frmEffect f = Open(E.Equalizer);
            ucEqualizer eq = (ucEqualizer)Editor(f);
            EqualizerSlider[] sliders = eq.Controls.OfType<EqualizerSlider>().ToArray();
            // With every slider at its zero position, the equalizer gives no filter text at all.
            Assert.Equal("", TextArg(f));
            // The slider with Hz -1 becomes a volume filter. One trackbar step from ZeroGainPos is
            // one dB here, so -2 gives volume=-2dB and +3 on the 1000 Hz band gives g=3.
            sliders.First(s => s.Hz == -1).tbGain.Value = eq.ZeroGainPos - 2;
            sliders.First(s => s.Hz == 1000).tbGain.Value = eq.ZeroGainPos + 3;
            Assert.Equal("volume=volume=-2dB,equalizer=f=1000:g=3:w=200:width_type=h", TextArg(f));
            f.Close();
        }

        [Fact]
        public void EqualizerKeepsItsGainsAndPresetsWhenAsked()
        {
            frmEffect f = Open(E.Equalizer);
            ucEqualizer eq = (ucEqualizer)Editor(f);
            ucEqualizerDetails d = (ucEqualizerDetails)eq.Controls["ucEqualizerDetails"];
            eq.Controls.OfType<EqualizerSlider>().First(s => s.Hz == 1000).GainValue = 9;
            eq.Controls.OfType<EqualizerSlider>().First(s => s.Hz == 16000).GainValue = 2;
            string args = eq.GetArgs();
            eq.Controls["txtmin"].Text = "-6";
            eq.Controls["txtmax"].Text = "6";
            WhenShown<Form>(box => box.Close());
            // The 9 dB gain lies outside the typed range of -6 to 6. UpdateSlidersMinMax shows a
            // box, which is closed here. The test expects unchanged arguments and a minimum of
            // -12.
            eq.UpdateSlidersMinMax();
            Assert.Equal(args, eq.GetArgs());
            Assert.Equal("-12", eq.Controls["txtmin"].Text);

            int presets = d.dtPresets.Rows.Count;
            ComboBox name = Field<ComboBox>(d, "cmbPreset");
            name.Text = "";
            WhenShown<Form>(box => box.Close());
            // Saving with an empty preset name shows a box. A freshly made ucEqualizerDetails must
            // then load as many presets as before.
            Call(d, "btnSavePreset_Click");
            Assert.Equal(presets, new ucEqualizerDetails().dtPresets.Rows.Count);

            Call(d, "btnClear_Click");
            eq.Controls["txtmin"].Text = "-6";
            eq.Controls["txtmax"].Text = "6";
            eq.UpdateSlidersMinMax();
            name.SelectedIndex = name.Items.IndexOf("Telephone");
            // After Clear and a -6 to 6 range, the Telephone preset must begin with a 20 Hz band
            // at -6 dB.
            Assert.StartsWith("equalizer=f=20:g=-6:", eq.GetArgs());
            f.Close();
        }

        [Fact]
        public void OkReturnsTheCheckedChainAndFfmpegTakesIt()
        {
            string folder = Media.Folder();
            string input = Media.Sine(folder, "in.wav", 2);
            frmEffect f = Open(E.FadeIn, input);
            CheckedListBox list = Field<CheckedListBox>(f, "lstEffect");
            list.SetItemChecked(0, true);
            // List indexes are EffectType values cast to int, so this relies on the list following
            // the enum's order.
            list.SelectedIndex = (int)E.Volume;
            list.SetItemChecked((int)E.Volume, true);
            list.SetItemChecked((int)E.Equalizer, true);
            Field<Button>(f, "btnOK").PerformClick();

            Assert.Equal(DialogResult.OK, f.DialogResult);
            // Equalizer is checked, but its sliders are flat, so it adds nothing. The fade keeps
            // its default curve=tri because no combo box was changed.
            Assert.Equal("afade=t=in:st=0:curve=tri:d=1,volume=0.5", f.TotalArgs);
            Assert.Equal(" -af \"" + f.TotalArgs + "\"", f.EffectArgs);
            f.Close();
            string output = Path.Combine(folder, "out.wav");
            ProcessHelper.RunFFMpeg("-y -i \"" + input + "\"" + f.EffectArgs + " \"" + output + "\"");
            // An output over 100000 bytes shows that ffmpeg wrote the two seconds through the -af
            // chain.
            Assert.True(new FileInfo(output).Length > 100000);
        }
    }
}
