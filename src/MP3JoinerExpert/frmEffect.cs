/*
 * Runs a modal dialog where the user picks audio effects from a checked list, edits each one's
 * settings in a per-effect editor, and receives an ffmpeg -af filter chain. Selecting an entry
 * swaps the matching editor into fplEffect and wires its children, so edits regenerate the filter
 * text through GetTextArg, which caches it in argslist by list position. GetAllArgString joins the
 * cached text of the checked entries. btnOK_Click returns that text in EffectArgs, and
 * btnPreview_Click renders a short slice of InputFilepath with it on a BackgroundWorker and plays
 * the result. EffectType values, list items, argslist and filterNames must keep one index order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace MP3JoinerExpert
{
    public partial class frmEffect : CustomForm
    {
        /// <summary>
        /// The numeric values must match the order of the items added to lstEffect in
        /// frmEffect_Load and of the entries in filterNames. lstEffect_SelectedIndexChanged casts
        /// the list index straight to this enum, so inserting or reordering an effect means
        /// changing all three together.
        /// </summary>
        public enum EffectType { FadeIn=0, FadeOut=1, Echo=2, AllPass=3, Phaser=4, Tempo=5, BandPass=6, BandReject=7, Bass=8, Bs2b = 9,
                                 Chorus=10, EarWax=11, Equalizer=12, Flanger=13, Highpass=14, Lowpass=15, SilenceRemove=16,
                                 Treble=17, Volume=18, Reverse=19, StereoToMono=20, NoiseReduction=21}
        /// <summary>
        /// Decides both which editor InitEffectControl shows and which branch GetTextArg takes.
        /// lstEffect_SelectedIndexChanged overwrites it from the list index, so the constructor's
        /// value only matters until frmEffect_Load first sets the list selection.
        /// </summary>
        public EffectType CurrentEffectType;
        /// <summary>
        /// Set by btnOK_Click to the joined filter chain wrapped as a quoted -af option, or to an
        /// empty string when no checked effect has text, so a caller can append it to an ffmpeg
        /// command either way.
        /// </summary>
        public string EffectArgs = "";
        /// <summary>
        /// Set by btnOK_Click to the bare comma-joined chain without the -af wrapper; empty when
        /// nothing checked has text.
        /// </summary>
        public string TotalArgs = "";
        /// <summary>
        /// Built by btnPreview_Click without an output file; DoEffect appends the quoted
        /// PreviewFilepath before starting ffmpeg.
        /// </summary>
        public string PreviewArgs = "";
        /// <summary>
        /// Wave file under Module.TempPath that every preview overwrites (ffmpeg runs with -y),
        /// deleted again by btnPreview_Click and frmEffect_FormClosed.
        /// </summary>
        public string PreviewFilepath = "";
        /// <summary>
        /// Source audio the previews are cut from, taken from the constructor's firstinput
        /// argument.
        /// </summary>
        public string InputFilepath = "";

        /// <summary>
        /// ffmpeg filter name per list position, read only by btnInfo_Click to find that filter's
        /// section in the help text file.
        /// </summary>
        List<string> filterNames = new List<string>();

        /// <summary>
        /// Last filter text built for each list position, one slot per item. GetTextArg writes the
        /// selected slot and GetAllArgString reads the checked ones, so an effect that was checked
        /// but never selected still holds an empty string and adds nothing to the chain.
        /// </summary>
        List<string> argslist = new List<string>();

        /// <summary>
        /// effect_type picks the entry selected when the form loads; the GUID file name gives each
        /// dialog instance its own preview file.
        /// </summary>
        public frmEffect(EffectType effect_type,string firstinput)
        {
            InitializeComponent();
            CurrentEffectType = effect_type;

            PreviewFilepath = Path.Combine(Module.TempPath, Guid.NewGuid().ToString() + ".wav");
            InputFilepath = firstinput;
        }

        /// <summary>
        /// Plays the rendered preview file; the file is opened from the worker thread in
        /// backgroundWorker1_DoWork.
        /// </summary>
        MPlayerHelper player=new MPlayerHelper();
        /// <summary>
        /// Fills the list in EffectType order, creates the parallel argslist and filterNames
        /// tables, then selects the entry for CurrentEffectType so its editor and text appear on
        /// first show.
        /// </summary>
        private void frmEffect_Load(object sender, EventArgs e)
        {
            lstEffect.Items.Add(TranslateHelper.Translate("Fade In"));
            lstEffect.Items.Add(TranslateHelper.Translate("Fade Out"));
            lstEffect.Items.Add(TranslateHelper.Translate("Echo"));
            lstEffect.Items.Add(TranslateHelper.Translate("All-Pass Filter"));
            lstEffect.Items.Add(TranslateHelper.Translate("Phaser"));
            lstEffect.Items.Add(TranslateHelper.Translate("Tempo"));
            lstEffect.Items.Add(TranslateHelper.Translate("Bandpass Filter"));
            lstEffect.Items.Add(TranslateHelper.Translate("Bandreject Filter"));
            lstEffect.Items.Add(TranslateHelper.Translate("Bass"));
            lstEffect.Items.Add(TranslateHelper.Translate("Bauer stereo to binaural transf."));
            lstEffect.Items.Add(TranslateHelper.Translate("Chorus"));
            lstEffect.Items.Add(TranslateHelper.Translate("Earwax"));
            lstEffect.Items.Add(TranslateHelper.Translate("Equalizer"));
            lstEffect.Items.Add(TranslateHelper.Translate("Flanger"));
            lstEffect.Items.Add(TranslateHelper.Translate("Highpass"));
            lstEffect.Items.Add(TranslateHelper.Translate("Lowpass"));
            lstEffect.Items.Add(TranslateHelper.Translate("Silence Remove"));
            lstEffect.Items.Add(TranslateHelper.Translate("Treble"));
            lstEffect.Items.Add(TranslateHelper.Translate("Volume"));
            lstEffect.Items.Add(TranslateHelper.Translate("Reverse"));
            lstEffect.Items.Add(TranslateHelper.Translate("Stereo to Mono"));
            lstEffect.Items.Add(TranslateHelper.Translate("Noise Reduction"));

            // One empty slot per list item, so argslist[i] lines up with lstEffect item i and
            // EffectType value i.
            for (int i = 0; i < lstEffect.Items.Count; i++)
            {
                
                argslist.Add("");
            }
            filterNames.Add("afade");
            filterNames.Add("afade");
            filterNames.Add("aecho");
            filterNames.Add("allpass");
            filterNames.Add("aphaser");
            filterNames.Add("atempo");
            filterNames.Add("bandpass");
            filterNames.Add("bandreject");
            filterNames.Add("bass");
            filterNames.Add("bs2b");
            filterNames.Add("chorus");
            filterNames.Add("earwax");
            filterNames.Add("equalizer");
            filterNames.Add("flanger");
            filterNames.Add("highpass");
            filterNames.Add("lowpass");
            filterNames.Add("silenceremove");
            filterNames.Add("treble");
            filterNames.Add("volume");
            // The trailing entries are empty; for those list positions btnInfo_Click searches for
            // a heading with no filter name.
            filterNames.Add("");
            filterNames.Add("");
            filterNames.Add("");
            filterNames.Add("");


            // Changing the index from its initial -1 raises lstEffect_SelectedIndexChanged, which
            // builds the editor and fills txtEffectArgs before the InitEffectControl call below
            // runs.
            lstEffect.SelectedIndex = (int)CurrentEffectType;


            // Runs InitEffectControl again for the same entry. It clears fplEffect and adds the
            // editor back: the existing Instance, or a new control when Instance is null.
            InitEffectControl();
        }
 
        /// <summary>
        /// Replaces the contents of fplEffect with the editor for CurrentEffectType and wires its
        /// children so edits refresh the argument text. Each branch reuses the control held in the
        /// editor class's static Instance when it is set and otherwise creates a new one, so values
        /// in a reused editor survive moving between effects. Earwax, Reverse, Stereo to Mono and
        /// Noise Reduction have no settings and leave the panel empty.
        /// </summary>
        private void InitEffectControl()
        {
   

            // Copies the text box into argslist at the list's current selected index. GetTextArg
            // later overwrites that slot with text built from the editor.
            int index = lstEffect.SelectedIndex;
            if (index != -1)
            {
                argslist[index] = txtEffectArgs.Text;
            }


            // Removing the old editor from the panel does not dispose it, so a reused Instance
            // still holds its values when it is added back.
            fplEffect.Controls.Clear();
            // The translated list text becomes the group box caption.
            grpEffect.Text=lstEffect.SelectedItem.ToString();
            btnPreview.Enabled = true;

            if (CurrentEffectType == EffectType.FadeIn)
            {
                if (ucFadeIn.Instance == null)
                {
                    ucFadeIn fi = new ucFadeIn();
                    fplEffect.Controls.Add(fi);
                }
                else
                {
                    fplEffect.Controls.Add(ucFadeIn.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.FadeOut)
            {
                if (ucFadeOut.Instance == null)
                {
                    ucFadeOut fo = new ucFadeOut();
                    fplEffect.Controls.Add(fo);
                }
                else
                {
                    fplEffect.Controls.Add(ucFadeOut.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.Echo)
            {
                if (ucEcho.Instance == null)
                {
                    ucEcho echo = new ucEcho();
                    fplEffect.Controls.Add(echo);
                }
                else
                {
                    fplEffect.Controls.Add(ucEcho.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.AllPass)
            {
                if (ucAllPass0.Instance == null)
                {
                    ucAllPass0 ap = new ucAllPass0();
                    fplEffect.Controls.Add(ap);
                }
                else
                {
                    fplEffect.Controls.Add(ucAllPass0.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.Phaser)
            {
                if (ucPhaser.Instance == null)
                {
                    ucPhaser phaser = new ucPhaser();
                    fplEffect.Controls.Add(phaser);
                }
                else
                {
                    fplEffect.Controls.Add(ucPhaser.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.Tempo)
            {
                if (ucTempo.Instance == null)
                {
                    ucTempo tempo = new ucTempo();
                    fplEffect.Controls.Add(tempo);
                }
                else
                {
                    fplEffect.Controls.Add(ucTempo.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.BandPass)
            {
                if (ucBandPass.Instance == null)
                {
                    ucBandPass bandpass = new ucBandPass();
                    fplEffect.Controls.Add(bandpass);
                }
                else
                {
                    fplEffect.Controls.Add(ucBandPass.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.BandReject)
            {
                if (ucBandReject.Instance == null)
                {
                    ucBandReject br = new ucBandReject();
                    fplEffect.Controls.Add(br);
                }
                else
                {
                    fplEffect.Controls.Add(ucBandReject.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.Bass)
            {
                if (ucBass0.Instance == null)
                {
                    ucBass0 b = new ucBass0();
                    fplEffect.Controls.Add(b);
                }
                else
                {
                    fplEffect.Controls.Add(ucBass0.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.Bs2b)
            {
                if (ucBs2b.Instance == null)
                {
                    ucBs2b b = new ucBs2b();
                    fplEffect.Controls.Add(b);
                }
                else
                {
                    fplEffect.Controls.Add(ucBs2b.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.Chorus)
            {
                if (ucChorus.Instance == null)
                {
                    ucChorus chorus = new ucChorus();
                    fplEffect.Controls.Add(chorus);
                }
                else
                {
                    fplEffect.Controls.Add(ucChorus.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.EarWax)
            {
                // Earwax has no options, so the panel stays empty and GetTextArg emits the bare
                // filter name.
                fplEffect.Controls.Clear();
            }
            else if (CurrentEffectType == EffectType.Equalizer)
            {
                if (ucEqualizer.Instance == null)
                {
                    ucEqualizer eq = new ucEqualizer();
                    fplEffect.Controls.Add(eq);
                }
                else
                {
                    fplEffect.Controls.Add(ucEqualizer.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.Highpass)
            {
                if (ucHighpass0.Instance == null)
                {
                    ucHighpass0 h = new ucHighpass0();
                    fplEffect.Controls.Add(h);
                }
                else
                {
                    fplEffect.Controls.Add(ucHighpass0.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.Lowpass)
            {
                if (ucLowpass.Instance == null)
                {
                    ucLowpass lp = new ucLowpass();
                    // Only a newly created lowpass editor starts at 500 in its frequency box; a
                    // reused Instance keeps whatever value it holds.
                    lp.nudFrequency.Value = 500;
                    fplEffect.Controls.Add(lp);
                }
                else
                {
                    fplEffect.Controls.Add(ucLowpass.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.Treble)
            {
                if (ucTreble.Instance == null)
                {
                    ucTreble tr = new ucTreble();
                    fplEffect.Controls.Add(tr);
                }
                else
                {
                    fplEffect.Controls.Add(ucTreble.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.Flanger)
            {
                if (ucFlanger.Instance == null)
                {
                    ucFlanger f = new ucFlanger();
                    fplEffect.Controls.Add(f);
                }
                else
                {
                    fplEffect.Controls.Add(ucFlanger.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.Volume)
            {
                if (ucVolume.Instance == null)
                {
                    ucVolume vol = new ucVolume();
                    fplEffect.Controls.Add(vol);
                }
                else
                {
                    fplEffect.Controls.Add(ucVolume.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.SilenceRemove)
            {
                if (ucSilenceRemove.Instance == null)
                {
                    ucSilenceRemove silenceRemove = new ucSilenceRemove();
                    fplEffect.Controls.Add(silenceRemove);
                }
                else
                {
                    fplEffect.Controls.Add(ucSilenceRemove.Instance);
                }
            }
            else if (CurrentEffectType == EffectType.Reverse || CurrentEffectType == EffectType.StereoToMono || CurrentEffectType == EffectType.NoiseReduction)
            {
            }

            // Any mouse-up, key-up, combo or number change or equalizer slider scroll inside the editor
            // rebuilds the argument text. Only the editor's direct children are wired, plus one
            // level inside ucEqualizerDetails, so a control nested deeper does not trigger an
            // update.
            if (fplEffect.Controls.Count > 0)
            {
                // Only the editor at index 0 is inspected, matching GetTextArg, which also reads
                // Controls[0]. Every child gets mouse-up and key-up handlers, so clicks on check
                // boxes or buttons that raise no value event still refresh the text.
                foreach (Control c in fplEffect.Controls[0].Controls)
                {
                    c.MouseUp += (mouseup_event);
                    c.KeyUp+= (keyup_event);

                    if (c is ComboBox)
                    {
                        ((ComboBox)c).SelectedIndexChanged += (valuechanged_event);
                    }
                    else if (c is NumericUpDown)
                    {
                        ((NumericUpDown)c).ValueChanged += (valuechanged_event);
                    }
                    else if (c is EqualizerSlider)
                    {
                        ((EqualizerSlider)c).tbGain.Scroll += new EventHandler(tbGain_Scroll);
                    }
                    else if (c is ucEqualizerDetails)
                    {
                        // Inside the equalizer details only combo boxes get a selection handler in
                        // addition to the mouse and key handlers.
                        foreach (Control c2 in c.Controls)
                        {
                            c2.MouseUp += (mouseup_event);
                            c2.KeyUp += (keyup_event);

                            if (c2 is ComboBox)
                            {
                                ((ComboBox)c2).SelectedIndexChanged += (valuechanged_event);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// These four handlers all lead to UpdateTextArg, so every kind of edit rebuilds the text
        /// the same way.
        /// </summary>
        void tbGain_Scroll(object sender, EventArgs e)
        {
            UpdateTextArg();
        }
        void valuechanged_event(object sender, EventArgs e)
        {
            UpdateTextArg();
        }
        void keyup_event(object sender, KeyEventArgs e)
        {

            UpdateTextArg();
        }

        void mouseup_event(object sender, MouseEventArgs e)
        {
            UpdateTextArg();
        }

        /// <summary>
        /// Casting the index relies on the list order matching EffectType. The editor is swapped
        /// before GetTextArg runs because GetTextArg casts fplEffect.Controls[0] to the new
        /// effect's editor type.
        /// </summary>
        private void lstEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentEffectType = (EffectType)(lstEffect.SelectedIndex);
            InitEffectControl();
            txtEffectArgs.Text = GetTextArg();
        }

        /// <summary>
        /// Rebuilding the text also refreshes the argslist slot. The box is written only when the
        /// text differs, so events that change nothing leave the box as it is.
        /// </summary>
        private void UpdateTextArg()
        {
            string newtxt = GetTextArg();

            if (newtxt != txtEffectArgs.Text)
            {
                txtEffectArgs.Text = newtxt;
            }

        }

        public static void FadeInOut(bool fadein,frmMain OwnerForm)
        {
            string input_file = Properties.Settings.Default.TempPath + "\\" + Guid.NewGuid().ToString() + ".wav";
            string af_file = Properties.Settings.Default.TempPath + "\\" + Guid.NewGuid().ToString() + ".wav";
         

            Module.TempFiles.Add(input_file);
            Module.TempFiles.Add(af_file);

            int num = 0;

            string ftype = fadein ? "in" : "out";

            string args = " -y -i \"" + input_file + "\" -af \"";

            args += "afade=t=" + ftype + ":st=0:d=" + TimeUpDownControl.MsecsToSecsString(num);

            args += "\"";

            args += " \"" + af_file + "\"";
        }


        public static void CrossFade(frmMain OwnerForm)
        {
            string txt1 = Properties.Settings.Default.TempPath + "\\" + Guid.NewGuid().ToString() + ".wav";
            string txt1fade = Properties.Settings.Default.TempPath + "\\" + Guid.NewGuid().ToString() + ".wav";

            string txt2 = Properties.Settings.Default.TempPath + "\\" + Guid.NewGuid().ToString() + ".wav";
            string txt2fade = Properties.Settings.Default.TempPath + "\\" + Guid.NewGuid().ToString() + ".wav";

            string out_file = Properties.Settings.Default.TempPath + "\\" + Guid.NewGuid().ToString() + ".wav";

            Module.TempFiles.Add(txt1);
            Module.TempFiles.Add(txt1fade);
            Module.TempFiles.Add(txt2);
            Module.TempFiles.Add(txt2fade);
            Module.TempFiles.Add(out_file);


            int num = 0;

            string args = " -y -i \"" + txt1 + "\" -af \"";
            args += "afade=t=in:st=0:d=" + TimeUpDownControl.MsecsToSecsString(num);
            args += "\"";
            args += " \"" + txt1fade + "\"";



            string args2 = " -y -i \"" + txt2 + "\" -af \"";
            args2 += "afade=t=out:st=0:d=" + TimeUpDownControl.MsecsToSecsString(num);
            args2 += "\"";
            args2 += " \"" + txt2fade + "\"";

            string args3 = " -y -i \"" + txt2fade + "\" -i \"" + txt1fade + "\" -filter_complex \"";
            args3 += "amix=inputs=2,volume=2";
            args3 += "\"";

            args3 += " \"" + out_file + "\"";
        }

        /// <summary>
        /// Confirms the dialog. If the shown effect is unchecked, the user is asked whether to add
        /// it, and Yes checks it so it joins the chain. No still closes with OK, using only the
        /// other checked effects.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!lstEffect.GetItemChecked(lstEffect.SelectedIndex))
            {
                DialogResult result = Module.ShowQuestionDialog(TranslateHelper.Translate("Would you like to Add Audio Effect") + " : " + lstEffect.Text + " ?", TranslateHelper.Translate("Add Audio Effect"));
                if (result == DialogResult.Yes)
                {
                    lstEffect.SetItemChecked(lstEffect.SelectedIndex, true);
                }
            }

            // EffectArgs is assembled as -af plus the quoted chain, then reset to empty when the
            // chain is empty, so the caller never gets an -af option with nothing in it.
            EffectArgs = " -af \"" ;

            string args = GetAllArgString();

            EffectArgs += args;

            EffectArgs += "\"" ;

            if (args == string.Empty)
            {
                EffectArgs = string.Empty;
            }

            TotalArgs = args;
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reads the editor in fplEffect.Controls[0] and builds the ffmpeg filter text for
        /// CurrentEffectType as a filter name followed by colon-separated options, then caches it
        /// in argslist. The casts require that InitEffectControl has already put the matching
        /// editor in the panel. Branches for effects without settings produce fixed text and never
        /// touch the panel. Numbers go through Globals.DecimalToString with the shown count of
        /// decimal places.
        /// </summary>
        private string GetTextArg()
        {

            string str = "";
            if (CurrentEffectType == EffectType.FadeIn)
            {
                // Fade in starts at 0 seconds; the curve comes from the editor and the duration is
                // written with two decimals.
                ucFade fadein = (ucFade)fplEffect.Controls[0];
                str += "afade=t=in:st=0:curve=" + fadein.GetCurve() + ":d=" + Globals.DecimalToString(fadein.nudDuration.Value, 2);
            }
            else if (CurrentEffectType == EffectType.FadeOut)
            {
                ucFade fadeout = (ucFade)fplEffect.Controls[0];
                // Same layout as fade in, with t=out and st=0.
                str += "afade=t=out:st=0:curve=" + fadeout.GetCurve() + ":d=" + Globals.DecimalToString(fadeout.nudDuration.Value, 2);
            }
            else if (CurrentEffectType == EffectType.Echo)
            {
                ucEcho echo = (ucEcho)fplEffect.Controls[0];
                // aecho takes in_gain:out_gain:delays:decays, where delays and decays are each a
                // list separated by |.
                str += "aecho=" + Globals.DecimalToString(echo.nudInputGain.Value, 1) + ":" + Globals.DecimalToString(echo.nudOutputGain.Value, 1) + ":";

                // The separator is written only before each box after the first, so two delay
                // boxes give two values with one | between them and none at the end. Boxes are
                // read in panel order.
                for (int i = 0; i < echo.fplDelays.Controls.Count; i++)
                {
                    NumericUpDown nud = (NumericUpDown)echo.fplDelays.Controls[i];
                    if (i != 0)
                    {
                        str += "|";
                    }
                    str += Globals.DecimalToString(nud.Value, 1);
                }

                // Colon between the delay list and the decay list.
                str += ":";
                for (int i = 0; i < echo.fplDecays.Controls.Count; i++)
                {
                    NumericUpDown nud = (NumericUpDown)echo.fplDecays.Controls[i];
                    if (i != 0)
                    {
                        str += "|";
                    }
                    str += Globals.DecimalToString(nud.Value, 1);
                }
            }
            else if (CurrentEffectType == EffectType.AllPass)
            {
                ucAllPass ap = (ucAllPass)fplEffect.Controls[0];
                // All-pass filter with centre frequency, width unit and width, each number with
                // two decimals.
                str += "allpass=f=" + Globals.DecimalToString(ap.nudFrequency.Value, 2) + ":width_type=" + ap.GetWidthType() + ":w=" + Globals.DecimalToString(ap.nudWidth.Value, 2);
            }
            else if (CurrentEffectType == EffectType.Phaser)
            {
                ucPhaser p = (ucPhaser)fplEffect.Controls[0];
                // Phaser options in named form; every number except decay has two decimals, and
                // decay uses DecimalToString's single-argument form.
                str += "aphaser=in_gain=" + Globals.DecimalToString(p.nudInputGain.Value, 2) + ":out_gain=" + Globals.DecimalToString(p.nudOutputGain.Value, 2) + ":delay=" + Globals.DecimalToString(p.nudDelay.Value, 2) + ":decay=" + Globals.DecimalToString(p.nudDecay.Value) + ":speed=" + Globals.DecimalToString(p.nudSpeed.Value, 2) + ":type=" + p.GetModulationType();
            }
            else if (CurrentEffectType == EffectType.Tempo)
            {
                ucTempo tempo = (ucTempo)fplEffect.Controls[0];
                // atempo with the factor from the editor, written with two decimals.
                str += "atempo=" + Globals.DecimalToString(tempo.nudTempo.Value, 2);
            }

           

            else if (CurrentEffectType == EffectType.BandPass)
            {
                ucBandPass bp = (ucBandPass)fplEffect.Controls[0];
                // The csg check box becomes 1 or 0.
                str += "bandpass=f=" + Globals.DecimalToString(bp.nudFrequency.Value, 2) + ":width_type=" + bp.GetWidthType() + ":w=" + Globals.DecimalToString(bp.nudWidth.Value, 2) + ":csg=" + (bp.chkCsg.Checked ? "1" : "0");
            }
            else if (CurrentEffectType == EffectType.BandReject)
            {
                ucAllPass br = (ucAllPass)fplEffect.Controls[0];
                str += "bandreject=f=" + Globals.DecimalToString(br.nudFrequency.Value, 2) + ":width_type=" + br.GetWidthType() + ":w=" + Globals.DecimalToString(br.nudWidth.Value, 2);
            }
            else if (CurrentEffectType == EffectType.Bass)
            {
                ucBass b = (ucBass)fplEffect.Controls[0];
                // Bass takes gain, frequency, width unit and width, each number with two decimals.
                str += "bass=g=" + Globals.DecimalToString(b.nudGain.Value, 2) + ":f=" + Globals.DecimalToString(b.nudFrequency.Value, 2) + ":width_type=" + b.GetWidthType() + ":w=" + Globals.DecimalToString(b.nudWidth.Value, 2);
            }
            else if (CurrentEffectType == EffectType.Bs2b)
            {
                ucBs2b b = (ucBs2b)fplEffect.Controls[0];
                str += "bs2b=fcut=" + b.nudCut.Value.ToString() + ":feed=" + b.nudFeedLevel.Value.ToString();
            }
            else if (CurrentEffectType == EffectType.Chorus)
            {
                ucChorus chorus = (ucChorus)fplEffect.Controls[0];
                // chorus takes in_gain:out_gain followed by four |-separated lists, in the order
                // delays, decays, speeds and depths, with a colon between lists. Each list is
                // joined as in the echo branch.
                str += "chorus=" + Globals.DecimalToString(chorus.nudInputGain.Value, 2) + ":" + Globals.DecimalToString(chorus.nudOutputGain.Value, 2) + ":";

                for (int i = 0; i < chorus.fplDelays.Controls.Count; i++)
                {
                    NumericUpDown nud = (NumericUpDown)chorus.fplDelays.Controls[i];
                    if (i != 0)
                    {
                        str += "|";
                    }
                    str += Globals.DecimalToString(nud.Value, 1);
                }
                str += ":";
                for (int i = 0; i < chorus.fplDecays.Controls.Count; i++)
                {
                    NumericUpDown nud = (NumericUpDown)chorus.fplDecays.Controls[i];
                    if (i != 0)
                    {
                        str += "|";
                    }
                    str += Globals.DecimalToString(nud.Value, 1);
                }
                str += ":";
                for (int i = 0; i < chorus.fplSpeeds.Controls.Count; i++)
                {
                    NumericUpDown nud = (NumericUpDown)chorus.fplSpeeds.Controls[i];
                    if (i != 0)
                    {
                        str += "|";
                    }
                    str += Globals.DecimalToString(nud.Value, 1);
                }
                str += ":";
                for (int i = 0; i < chorus.fplDepths.Controls.Count; i++)
                {
                    NumericUpDown nud = (NumericUpDown)chorus.fplDepths.Controls[i];
                    if (i != 0)
                    {
                        str += "|";
                    }
                    str += Globals.DecimalToString(nud.Value, 1);
                }
            }
            else if (CurrentEffectType == EffectType.EarWax)
            {
                // earwax takes no options.
                str += "earwax";
            }
            else if (CurrentEffectType == EffectType.Equalizer)
            {
                ucEqualizer eq = fplEffect.Controls[0] as ucEqualizer;
                // The equalizer editor builds its own text, which can be empty, as GetAllArgString
                // notes.
                str += eq.GetArgs();
            }
            else if (CurrentEffectType == EffectType.Highpass)
            {
                ucHighpass h = (ucHighpass)fplEffect.Controls[0];
                // Poles and frequency are written with decimal.ToString, the width with three
                // decimals.
                str += "highpass=p=" + h.nudPoles.Value.ToString() + ":f=" + h.nudFrequency.Value.ToString() + ":width_type=" + h.GetWidthType() + ":w=" + Globals.DecimalToString(h.nudWidth.Value, 3);
            }
            else if (CurrentEffectType == EffectType.Lowpass)
            {
                ucHighpass h = (ucHighpass)fplEffect.Controls[0];
                str += "lowpass=p=" + h.nudPoles.Value.ToString() + ":f=" + h.nudFrequency.Value.ToString() + ":width_type=" + h.GetWidthType() + ":w=" + Globals.DecimalToString(h.nudWidth.Value, 3);
            }
            else if (CurrentEffectType == EffectType.Treble)
            {
                ucBass b = (ucBass)fplEffect.Controls[0];
                // Treble takes the same four options as bass: gain, frequency, width unit and
                // width.
                str += "treble=g=" + Globals.DecimalToString(b.nudGain.Value, 2) + ":f=" + Globals.DecimalToString(b.nudFrequency.Value, 2) + ":width_type=" + b.GetWidthType() + ":w=" + Globals.DecimalToString(b.nudWidth.Value, 2);
            }
            else if (CurrentEffectType == EffectType.Flanger)
            {
                ucFlanger f = (ucFlanger)fplEffect.Controls[0];
                // Flanger options in named form; shape and interpolation come from the editor as
                // text, and the numbers have two decimals.
                str += "flanger=delay=" + Globals.DecimalToString(f.nudDelay.Value, 2) + ":depth=" + Globals.DecimalToString(f.nudDepth.Value, 2) + ":regen=" + Globals.DecimalToString(f.nudRegen.Value, 2) + ":width=" + Globals.DecimalToString(f.nudWidth.Value, 2) 
                            + ":speed=" + Globals.DecimalToString(f.nudSpeed.Value, 2) + ":shape=" + f.GetShape() + ":phase=" + Globals.DecimalToString(f.nudPhase.Value, 2) + ":interp=" + f.GetInterpolation();
            }
            else if (CurrentEffectType == EffectType.Volume)
            {
                ucVolume vol = (ucVolume)fplEffect.Controls[0];
                // The whole volume value comes from the editor's GetVolume.
                str += "volume=" + vol.GetVolume();
            }
            else if (CurrentEffectType == EffectType.SilenceRemove)
            {
                ucSilenceRemove sr = (ucSilenceRemove)fplEffect.Controls[0];
                // Start and stop periods use decimal.ToString, durations have two decimals and
                // thresholds come from the editor. stop_silence is added only when Leave Silence
                // is checked.
                str += "silenceremove=start_periods=" + sr.nudStartPeriods.Value.ToString() + ":start_duration="
                    + Globals.DecimalToString(sr.nudStartDuration.Value, 2) + ":start_threshold=" + sr.GetStartThreshold()
                    + ":stop_periods=" + sr.nudStopPeriods.Value.ToString() + ":stop_duration=" + Globals.DecimalToString(sr.nudStopDuration.Value, 2)
                    + ":stop_threshold=" + sr.GetStopThreshold() + (sr.chkLeaveSilence.Checked ? ":stop_silence=" + Globals.DecimalToString(sr.nudStopDuration.Value, 2) : "");
            }
            else if (CurrentEffectType == EffectType.NoiseReduction)
            {
                // Two filters in one entry, a highpass at 200 and a lowpass at 3000. The comma
                // inside fits the comma-joined chain from GetAllArgString, so this one entry adds
                // two filters.
                str += "highpass=f=200, lowpass=f=3000";
            }
            else if (CurrentEffectType == EffectType.StereoToMono)
            {
                // pan to one output channel made of half of input channel 0 plus half of input
                // channel 1.
                str += "pan=mono|c0=.5*c0+.5*c1";
            }
            else if (CurrentEffectType == EffectType.Reverse)
            {
                // areverse takes no options.
                str += "areverse";
            }


            // Caches the text at the selected list position, which equals CurrentEffectType after
            // lstEffect_SelectedIndexChanged; GetAllArgString and the preview read this cache.
            argslist[ lstEffect.SelectedIndex] = str;
            return str;


        }

        /// <summary>
        /// Joins the cached text of every checked entry with commas, in list order rather than the
        /// order entries were checked. For example, Echo (index 2) checked with text A and Volume
        /// (index 18) checked with text B give "A,B". With nothing checked, or only empty texts,
        /// the result is an empty string.
        /// </summary>
        string GetAllArgString()
        {
            string str = "";
            for (int i = 0; i < lstEffect.Items.Count; i++)
            {
                // A checked effect with no text (a flat equalizer) adds no empty filter.
                if (lstEffect.GetItemChecked(i) && argslist[i] != "")
                {
                    str += argslist[i] + ",";
                }
            }

            // Each kept entry adds a comma after itself, so exactly one trailing comma is removed:
            // "A,B," becomes "A,B".
            if (str.EndsWith(","))
            {
                str = str.Substring(0, str.Length - 1);
            }
            return str;
        }

        /// <summary>
        /// Renders the first EffectPreviewSeconds of InputFilepath through the checked effects into
        /// PreviewFilepath on the worker. The worker then opens the file in the player while the
        /// timer counts seconds on the progress bar.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {

            // Removes the previous preview. A failed delete is ignored because ffmpeg runs with -y
            // and overwrites the file anyway.
            if (File.Exists(PreviewFilepath))
            {
                try
                {
                    File.Delete(PreviewFilepath);
                }
                catch { }
            }

            // With a setting of 10 the millisecond value is 10000. ffmpeg's -t gets it converted
            // by MsecsToString2DecimalPlaces, and previewSeconds becomes 10 for the bar's Maximum.
            int previewMsecs = Properties.Settings.Default.EffectPreviewSeconds*1000;
            previewSeconds = previewMsecs / 1000;
            // -t limits the output length; the -af text is the same chain btnOK_Click would
            // return.
            PreviewArgs=(" -y  -i \"" + InputFilepath + "\" -t "+TimeUpDownControl.MsecsToString2DecimalPlaces(previewMsecs) +" -af \"");

            PreviewArgs += GetAllArgString();


            PreviewArgs += "\"";





            try
            {
                // Resets the timer, label and bar left over from an earlier preview and disables
                // the button; timer1_Tick enables the button again when the bar reaches its end.
                timer1.Enabled = false;
                lblTime.Text="";
                lblTime.Visible = true;
                pgPreview.Value=0;
                pgPreview.Visible = true;

                btnPreview.Enabled = false;
                pgPreview.Maximum = previewSeconds;
                // The arguments are passed as the worker argument; backgroundWorker1_DoWork reads
                // them back through e.Argument.
                backgroundWorker1.RunWorkerAsync(PreviewArgs);

                // Pumps the message loop until the worker finishes, so the handler returns only
                // after ffmpeg has exited and the player has been opened. ProgressChanged and the
                // timer ticks run inside these DoEvents calls.
                while (backgroundWorker1.IsBusy)
                {
                    Application.DoEvents();
                }
 
    

            }
            catch (Exception)
            {
                // Catches exceptions raised on the UI thread, such as RunWorkerAsync being called
                // while the worker is still busy.
                Module.ShowErrorMsg("Error could not Play Preview !");
            }
        }

        /// <summary>
        /// Runs ffmpeg through the process object that frmMain.Instance creates, with args followed
        /// by the quoted preview path, and blocks the worker thread until ffmpeg exits.
        /// </summary>
        private string DoEffect(string args)
        {

            frmMain.Instance.CreateFFMpegProcess();

            // The output path goes last, after the input, -t and -af options.
            frmMain.Instance.psFFMpeg.StartInfo.Arguments = args + " \"" + PreviewFilepath + "\"";
            frmMain.Instance.psFFMpeg.Start();
            frmMain.Instance.psFFMpeg.WaitForExit();

            return PreviewFilepath;
        }
        /// <summary>
        /// Runs on a pool thread. ReportProgress(0) asks the UI thread to start the timer just
        /// before the player opens the file, so the seconds count starts with playback.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            string previewFile=DoEffect(e.Argument.ToString());

            if (previewFile != string.Empty)
            {
                backgroundWorker1.ReportProgress(0);
                player.OpenFile(previewFile);
            }
      
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        /// <summary>
        /// Runs on the thread that started the worker. Percentage 0 is the only value reported, and
        /// it starts the one-second timer.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 0)
            {
                pgPreview.Visible = true;
                timer1.Enabled = true;
                timer1.Interval = 1000;
            }
        }

        /// <summary>
        /// Set by btnPreview_Click to the preview length in seconds and used as the progress bar's
        /// Maximum.
        /// </summary>
        int previewSeconds = 0;
        /// <summary>
        /// Advances the bar one step per second and shows the elapsed time. With Maximum 10, ticks
        /// one to ten raise Value to 10, and the eleventh tick hides the bar and label, stops the
        /// timer and enables Preview again. A Maximum of 0 ends on the first tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (pgPreview.Value+1 <= pgPreview.Maximum)
            {
                pgPreview.Value += 1;
                lblTime.Text = TimeUpDownControl.MsecsToStringShort(pgPreview.Value * 1000);
            }
            else
            {
                if (pgPreview.Value == pgPreview.Maximum)
                {
                    pgPreview.Visible = false;
                    lblTime.Visible = false;
                    timer1.Enabled = false;
                    btnPreview.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Deletes the preview file, ignoring failures, and clears the static Instance of each
        /// editor class, so the next frmEffect creates fresh editors instead of reusing the ones
        /// shown on this form.
        /// </summary>
        private void frmEffect_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (File.Exists(PreviewFilepath))
            {
                try
                {
                    File.Delete(PreviewFilepath);
                }
                catch { }

            }


            ucAllPass0.Instance = null;
            ucBandPass.Instance = null;
            ucBandReject.Instance = null;
            ucBass0.Instance = null;
            ucBs2b.Instance = null;
            ucChorus.Instance = null;
            ucEcho.Instance = null;
            ucEqualizer.Instance = null;
            ucFadeIn.Instance = null;
            ucFadeOut.Instance = null;
            ucFlanger.Instance = null;
            ucHighpass0.Instance = null;
            ucLowpass.Instance = null;
            ucPhaser.Instance = null;
            ucSilenceRemove.Instance = null;
            ucTempo.Instance = null;
            ucTreble.Instance = null;
            ucVolume.Instance = null;
        }

        public static void Volume(string volumestr, frmMain OwnerForm)
        {
            string input_file = Properties.Settings.Default.TempPath + "\\" + Guid.NewGuid().ToString() + ".wav";
            string output_file = Properties.Settings.Default.TempPath + "\\" + Guid.NewGuid().ToString() + ".wav";
            Module.TempFiles.Add(input_file);
            Module.TempFiles.Add(output_file);

          

            string args = " -y -i \"" + input_file + "\" -af \"";
            args += "volume=" + volumestr;
            args += "\"";
            args += " \"" + output_file + "\"";
        }

        /// <summary>
        /// Shows the help section for the selected effect's ffmpeg filter from
        /// ffmpeg-audio-effects.txt in the application folder. It finds a heading line containing a
        /// space, the filter name and # TOC, then copies that heading and every following line. It
        /// stops at the first later heading that does not begin with the same prefix. Headings are
        /// written without the # TOC marker, and when no heading matches, no dialog is shown.
        /// </summary>
        private void btnInfo_Click(object sender, EventArgs e)
        {
            frmTextBox f = new frmTextBox();
            f.btnCancel2.Visible = false;
            f.Width = 600;
            f.Height = 500;
            f.txtBox.Font = new Font(f.txtBox.Font.FontFamily, 10);

            // filterNames is indexed by list position, like argslist. Fade In and Fade Out both
            // map to afade and so show the same section.
            string filterName = filterNames[ lstEffect.SelectedIndex];

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("FFMPEG AUDIO FILTER'S INFORMATION FROM DOCUMENTATION");
            sb.AppendLine();
            using (StreamReader sr = new StreamReader(Application.StartupPath + "\\ffmpeg-audio-effects.txt"))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains(" " + filterName + "# TOC"))
                    {
                        // headingPrefix is the text in front of the filter name. For example, on a heading
                        // "X afade# TOC" it is "X", and later headings beginning with "X" stay in
                        // the section.
                        int index = line.IndexOf(" " + filterName + "# TOC");
                        string headingPrefix=line.Substring(0, index);
                        sb.AppendLine(line.Replace("# TOC", ""));
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (line.Contains("# TOC"))
                            {
                                if (line.StartsWith(headingPrefix))
                                {
                                    sb.AppendLine(line.Replace("# TOC", ""));
                                }
                                else
                                {
                                    // A heading outside the section ends the copy.
                                    break;
                                }
                            }
                            else
                            {
                                sb.AppendLine(line);
                            }
                        }
                        f.txtBox.Text = sb.ToString();
                        // Shown modally, so reading continues only after the text window is
                        // closed.
                        f.ShowDialog();
                    }
                }
            }
            f.Dispose();




            
        }


        /// <summary>
        /// Shows the argument text box and grows the form by 70 pixels. Anchors are set to Top only
        /// for the resize, so the other controls keep their place instead of stretching or
        /// following the bottom edge; the designer anchors are then restored.
        /// </summary>
        private void btnDetailsVisible_Click(object sender, EventArgs e)
        {

            AnchorStyles lstEffectAnchor = lstEffect.Anchor;
            AnchorStyles grpEffectAnchor = grpEffect.Anchor;
            AnchorStyles btnPreviewAnchor = btnPreview.Anchor;
            AnchorStyles pgPreviewAnchor = pgPreview.Anchor;
            AnchorStyles txtEffectArgsAnchor = txtEffectArgs.Anchor;
            AnchorStyles detailsShowHideAnchor = detailsShowHide.Anchor;
            AnchorStyles lblEffectTxtAnchor = lblEffectTxt.Anchor;

            lstEffect.Anchor =  AnchorStyles.Top;
            grpEffect.Anchor = AnchorStyles.Top;
            btnPreview.Anchor = AnchorStyles.Top;
            pgPreview.Anchor = AnchorStyles.Top;
            txtEffectArgs.Anchor = AnchorStyles.Top;
            detailsShowHide.Anchor = AnchorStyles.Top;
            lblEffectTxt.Anchor = AnchorStyles.Top;
  
            txtEffectArgs.Height = 70;
            txtEffectArgs.Visible = true;
            lblEffectTxt.Visible = true;

            this.Height = this.Height + 70;
            // The form moves up by the same 70 pixels so its bottom edge stays put, clamped at 0:
            // a Top of 50 becomes 0, not -20.
            this.Top = Math.Max(0, this.Top - 70);

            lstEffect.Anchor =  lstEffectAnchor ;
            grpEffect.Anchor = grpEffectAnchor;
            btnPreview.Anchor = btnPreviewAnchor;
            pgPreview.Anchor = pgPreviewAnchor;
            txtEffectArgs.Anchor = txtEffectArgsAnchor;
            detailsShowHide.Anchor = detailsShowHideAnchor;
            lblEffectTxt.Anchor = lblEffectTxtAnchor;


        }

        /// <summary>
        /// Reverses btnDetailsVisible_Click with the same anchor handling, shrinking the form by 70
        /// pixels; the form's Top is not moved back down.
        /// </summary>
        private void btnDetailsHide_Click(object sender, EventArgs e)
        {
            AnchorStyles lstEffectAnchor = lstEffect.Anchor;
            AnchorStyles grpEffectAnchor = grpEffect.Anchor;
            AnchorStyles btnPreviewAnchor = btnPreview.Anchor;
            AnchorStyles pgPreviewAnchor = pgPreview.Anchor;
            AnchorStyles txtEffectArgsAnchor = txtEffectArgs.Anchor;
            AnchorStyles detailsShowHideAnchor = detailsShowHide.Anchor;
            AnchorStyles lblEffectTxtAnchor = lblEffectTxt.Anchor;

            lstEffect.Anchor = AnchorStyles.Top;
            grpEffect.Anchor = AnchorStyles.Top;
            btnPreview.Anchor = AnchorStyles.Top;
            pgPreview.Anchor = AnchorStyles.Top;
            txtEffectArgs.Anchor = AnchorStyles.Top;
            detailsShowHide.Anchor = AnchorStyles.Top;
            lblEffectTxt.Anchor = AnchorStyles.Top;

            txtEffectArgs.Visible = false;
            this.Height = this.Height - 70;
            lblEffectTxt.Visible = false;

            lstEffect.Anchor = lstEffectAnchor;
            grpEffect.Anchor = grpEffectAnchor;
            btnPreview.Anchor = btnPreviewAnchor;
            pgPreview.Anchor = pgPreviewAnchor;
            txtEffectArgs.Anchor = txtEffectArgsAnchor;
            detailsShowHide.Anchor = detailsShowHideAnchor;
            lblEffectTxt.Anchor = lblEffectTxtAnchor;
        }
    }
}
