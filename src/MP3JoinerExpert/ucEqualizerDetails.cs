/*
 * Provides the preset and band tools for a separate equalizer control (ucEqualizerOwner), whose
 * EqualizerSlider children it reads, resets, inverts and rebuilds. Presets are kept in a text file
 * under the user's application-data folder, which is first copied from the startup folder.
 * LoadEqualizerPresets parses that file into dtPresets and the preset combo, and
 * SaveEqualizerPresets writes every row back. Saving or deleting a preset edits the table, writes
 * the file and reloads it, so table rows and combo items stay in the same order. Choosing a preset
 * and switching frequency sets both rebuild all sliders through AddEqualizerSliders, while adding
 * one frequency appends a single slider in place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO;

namespace MP3JoinerExpert
{
    public class ucEqualizerDetails : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// One row per preset, with columns "name", "preamp" and one int column per frequency named
        /// like "1000Hz". Row i is read as the preset shown at combo index i. Gains are stored as
        /// offsets from the owner's ZeroGainPos.
        /// </summary>
        public DataTable dtPresets = new DataTable("table");
        /// <summary>
        /// Starts null and must be set before any button or preset selection runs, because those
        /// handlers read its Controls, GainWidth and ZeroGainPos. The constructor's load does not
        /// touch it.
        /// </summary>
        public ucEqualizer ucEqualizerOwner = null;
        private Label label1;
        private ComboBox cmbPreset;
        private Button btnSavePreset;
        private ToolTip toolTip1;
        private Button btnDeletePreset;
        private Button btnClear;
        private Button btnInvert;
        /// <summary>
        /// Public so other code can read the width value. The designer sets it to 0–99999 with two
        /// decimals and a default of 200.
        /// </summary>
        public NumericUpDown nudWidth;
        public ComboBox cmbWidthType;
        private Label label3;
        private Button btnAddFrequency;
        /// <summary>
        /// Short codes kept at the same index as the display names in cmbWidthType, for
        /// GetWidthType.
        /// </summary>
        private List<string> WidthParameters = new List<string>();
        private Button btnMoreLessFrequencies;
        /// <summary>
        /// Starts true, so the first click of btnMoreLessFrequencies switches to the 11-band set.
        /// </summary>
        private bool IsMoreFrequencies = true;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Presets are loaded here, before ucEqualizerOwner is assigned; loading only fills
        /// dtPresets and cmbPreset.
        /// </summary>
        public ucEqualizerDetails()
        {
            InitializeComponent();
            LoadEqualizerPresets();
        }
        public void LoadEqualizerPresets()
        {
            // The user copy of the preset file. If it is missing, it is created from the file next
            // to the executable, and a failed copy is ignored. When neither exists, the table and
            // combo are left as they were.
            string file = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Module.AppName + "\\equalizer-presets.txt";            
            if (!File.Exists(file))
            {
                if (!Directory.Exists(Path.GetDirectoryName(file)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                }

                try
                {
                    File.Copy(Application.StartupPath + "\\equalizer-presets.txt", file, true);
                }
                catch (Exception)
                {

                }

            }

            if (File.Exists(file))
            {
                // Each load rebuilds both the combo items and the table from scratch, which is how
                // SavePreset and delete refresh the list.
                cmbPreset.Items.Clear();
                dtPresets = new DataTable("table");
                dtPresets.Columns.Add("name", typeof(string));
                dtPresets.Columns.Add("preamp", typeof(int));

                // These are the default band columns, added in this order before any file line is
                // read. Frequencies met later in new_eq_data lines are appended as extra columns.
                List<int> Steps = new List<int>();
                Steps.Add(20);
                Steps.Add(70);
                Steps.Add(180);
                Steps.Add(320);
                Steps.Add(600);
                Steps.Add(1000);
                Steps.Add(3000);
                Steps.Add(6000);
                Steps.Add(12000);
                Steps.Add(14000);
                Steps.Add(16000);

                for (int i = 0; i < Steps.Count; i++)
                {
                    dtPresets.Columns.Add(Steps[i].ToString() + "Hz", typeof(int));
                }
                using (StreamReader reader = new StreamReader(file))
                {
                    string line;
                    DataRow row = null;
                    // A header line starts a pending row and adds its name to the combo at once.
                    // The row enters the table only when an eq_data or new_eq_data line follows,
                    // so the combo and the rows line up only while each header has exactly one
                    // data line.
                    while ((line = reader.ReadLine()) != null)
                    {
                        string str = line.Trim();
                        if (str.StartsWith("[") && str.EndsWith("]") && str.Length > 2)
                        {
                            string name = str.Substring(1, str.Length - 2);
                            row = dtPresets.NewRow();
                            row["name"] = name;
                            cmbPreset.Items.Add(name);
                        }
                        else if (str.StartsWith("preamp="))
                        {
                            string data = str.Substring("preamp=".Length);
                            // Legacy values are converted as (31 - v) * 12 / 32, and the int cast
                            // truncates toward zero. For example, 0 becomes 31 * 12 / 32 = 11.625,
                            // which gives 11. A value of 31 gives 0, and 63 gives -12.
                            int legacyOffset = 31 - int.Parse(data);
                            decimal maxgain = 12;
                            decimal maxmultipliedgain = 32;
                            decimal fixeddata = (legacyOffset * maxgain) / maxmultipliedgain;
                            row["preamp"] = (int)fixeddata;
                        }
                        else if (str.StartsWith("eq_data="))
                        {
                            string data = str.Substring("eq_data=".Length);
                            string[] arr = data.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            int[] legacyGains = new int[arr.Length];
                            for (int i = 0; i < arr.Length; i++)
                            {
                                int legacyOffset = 31 - int.Parse(arr[i]);
                                decimal maxgain = 12;
                                decimal maxmultipliedgain = 32;
                                decimal fixeddata = (legacyOffset * maxgain) / maxmultipliedgain;
                                legacyGains[i] = (int)fixeddata;
                            }

                            // Ten legacy values fill the bands from 70 Hz to 16000 Hz in order,
                            // and the 20Hz cell stays DBNull. With any other count, no band cells
                            // are set, but the row is still added.
                            if (legacyGains.Length == 10)
                            {
                                row["70Hz"] = legacyGains[0];
                                row["180Hz"] = legacyGains[1];
                                row["320Hz"] = legacyGains[2];
                                row["600Hz"] = legacyGains[3];
                                row["1000Hz"] = legacyGains[4];
                                row["3000Hz"] = legacyGains[5];
                                row["6000Hz"] = legacyGains[6];
                                row["12000Hz"] = legacyGains[7];
                                row["14000Hz"] = legacyGains[8];
                                row["16000Hz"] = legacyGains[9];
                            }
                            dtPresets.Rows.Add(row);

                        }
                        else if (str.StartsWith("new_preamp="))
                        {
                            string data = str.Substring("new_preamp=".Length);
                            // New-format gains are already offsets and are stored unchanged.
                            int preampGain = int.Parse(data);
                            row["preamp"] = preampGain;
                        }
                        else if (str.StartsWith("new_eq_data="))
                        {
                            string data = str.Substring("new_eq_data=".Length);
                            string[] arr = data.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            for (int i = 0; i < arr.Length; i++)
                            {
                                // Each entry has the form "hz|gain". For "1000|5", idx is 4 and 4
                                // < 5, so the entry gives 1000Hz = 5. An entry ending in "|", such
                                // as "20|", is skipped. That is the form SaveEqualizerPresets
                                // writes for a DBNull cell.
                                int idx = arr[i].IndexOf("|");
                                if (idx < arr[i].Length - 1)
                                {
                                    string hz = arr[i].Substring(0, idx);
                                    int gain = int.Parse(arr[i].Substring(idx + 1));
                                    // An unknown frequency such as "250|3" adds a 250Hz column.
                                    // Rows already loaded get DBNull there, and that band is then
                                    // not shown for those presets.
                                    if (dtPresets.Columns.IndexOf(hz + "Hz") < 0)
                                    {
                                        dtPresets.Columns.Add(hz + "Hz", typeof(int));
                                    }
                                    row[hz + "Hz"] = gain;
                                }
                            }
                            dtPresets.Rows.Add(row);
                        }                        
                    }
                }
            }
        }
        /// <summary>
        /// Names match after trimming and ignoring case. A match is overwritten in place and takes
        /// the new spelling; otherwise a new row is appended. The file is then written and
        /// reloaded, so combo indices follow the table again.
        /// </summary>
        public void SavePreset(string preset_name)
        {
            bool presetFound = false;
            for (int i = 0; i < dtPresets.Rows.Count; i++)
            {
                if (dtPresets.Rows[i]["name"].ToString().Trim().ToLower() == preset_name.Trim().ToLower())
                {
                    presetFound = true;
                    DataRow row = dtPresets.Rows[i];
                    row["name"] = preset_name;
                    foreach (Control c in ucEqualizerOwner.Controls)
                    {
                        EqualizerSlider equalizerSlider = c as EqualizerSlider;
                        if (equalizerSlider != null)
                        {
                            // A slider with Hz -1 is the preamp. The others write to their own
                            // frequency column, which is created when missing. Bands that have no
                            // slider keep their previous value in an existing row.
                            if (equalizerSlider.Hz != -1)
                            {
                                if (dtPresets.Columns.IndexOf(equalizerSlider.Hz.ToString() + "Hz") < 0)
                                {
                                    dtPresets.Columns.Add(equalizerSlider.Hz.ToString() + "Hz", typeof(int));
                                }
                                // The stored value is the slider position minus ZeroGainPos. For
                                // example, with zero at 12, a slider at 15 is stored as 3 and one
                                // at 9 as -3.
                                row[equalizerSlider.Hz.ToString() + "Hz"] = equalizerSlider.tbGain.Value - ucEqualizerOwner.ZeroGainPos;
                            }
                            else
                            {
                                row["preamp"] = equalizerSlider.tbGain.Value - ucEqualizerOwner.ZeroGainPos;
                            }
                        }
                    }
                    break;
                }
            }
            if (!presetFound)
            {
                DataRow row = dtPresets.NewRow();
                row["name"] = preset_name;
                foreach (Control c in ucEqualizerOwner.Controls)
                {
                    EqualizerSlider equalizerSlider = c as EqualizerSlider;
                    if (equalizerSlider != null)
                    {
                        if (equalizerSlider.Hz != -1)
                        {
                            if (dtPresets.Columns.IndexOf(equalizerSlider.Hz.ToString() + "Hz") < 0)
                            {
                                dtPresets.Columns.Add(equalizerSlider.Hz.ToString() + "Hz", typeof(int));
                            }
                            row[equalizerSlider.Hz.ToString() + "Hz"] = equalizerSlider.tbGain.Value - ucEqualizerOwner.ZeroGainPos;
                        }
                        else
                        {
                            row["preamp"] = equalizerSlider.tbGain.Value - ucEqualizerOwner.ZeroGainPos;
                        }
                    }
                }
                dtPresets.Rows.Add(row);
                  
            }
            SaveEqualizerPresets();
            LoadEqualizerPresets();
        }
        /// <summary>
        /// Rewrites the whole file from dtPresets, one header, one new_preamp line and one
        /// new_eq_data line per row. Legacy lines therefore become new-format lines on the first
        /// save. Every column whose name ends in "hz" is written in table column order.
        /// </summary>
        public void SaveEqualizerPresets()
        {
            string file = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Module.AppName + "\\equalizer-presets.txt";
            // The directory is expected to exist already, because LoadEqualizerPresets creates it.
            using (StreamWriter writer = new StreamWriter(file))
            {
                for (int i=0;i<dtPresets.Rows.Count;i++)
                {
                    DataRow row = dtPresets.Rows[i];
                    writer.WriteLine("["+ row["name"].ToString() + "]");
                    writer.WriteLine("new_preamp=" + row["preamp"].ToString());
                    writer.Write("new_eq_data=");
                    bool anyprevious = false;
                    for (int j = 0; j < dtPresets.Columns.Count; j++)
                    {
                        if (dtPresets.Columns[j].ColumnName.ToLower().EndsWith("hz"))
                        {
                            // Strips the trailing "Hz" from the column name, so "1000Hz" is
                            // written as "1000|<gain>".
                            string hz = dtPresets.Columns[j].ColumnName.Substring(0, dtPresets.Columns[j].ColumnName.Length - 2);
                            writer.Write((anyprevious?",":"") + hz + "|" + row[j].ToString());
                            anyprevious = true;
                        }
                    }
                    writer.Write(Environment.NewLine);
                }
            }

        }
        /// <summary>
        /// Puts every slider, the preamp included, at ZeroGainPos.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            foreach (Control c in ucEqualizerOwner.Controls)
            {
                EqualizerSlider equalizerSlider = c as EqualizerSlider;
                if (equalizerSlider != null)
                {
                    equalizerSlider.tbGain.Value = ucEqualizerOwner.ZeroGainPos;
                    // Runs the slider's own scroll handler, so whatever it does after a user move
                    // also happens after this programmatic change.
                    equalizerSlider.tbGain_Scroll(null, null);
                }
            }
        }
        private void btnInvert_Click(object sender, EventArgs e)
        {
            foreach (Control c in ucEqualizerOwner.Controls)
            {
                EqualizerSlider equalizerSlider = c as EqualizerSlider;
                if (equalizerSlider != null)
                {
                    // Each gain is mirrored around ZeroGainPos. With zero at 12, a value of 15
                    // becomes 9 and a value of 9 becomes 15. A flat slider is left alone; on an
                    // uneven range a mirrored gain past the end stops at the end.
                    int diff = equalizerSlider.tbGain.Value - ucEqualizerOwner.ZeroGainPos;
                    if (diff > 0)
                    {
                        equalizerSlider.tbGain.Value = Math.Max(0, ucEqualizerOwner.ZeroGainPos - diff);
                    }
                    else if (diff < 0)
                    {
                        equalizerSlider.tbGain.Value = Math.Min(ucEqualizerOwner.GainWidth, ucEqualizerOwner.ZeroGainPos + Math.Abs(diff));
                    }
                    // Runs the same scroll handler as after a user move, once per slider, whether
                    // or not its value changed.
                    equalizerSlider.tbGain_Scroll(null, null);
                }
            }
        }
        /// <summary>
        /// Builds one value per non-null frequency cell plus one preamp entry (Hz -1, 0 when null)
        /// and rebuilds the sliders from them. A band whose cell is DBNull gets no slider for this
        /// preset.
        /// </summary>
        private void cmbPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dtPresets.Rows.Count > 0 && cmbPreset.SelectedIndex >= 0)
            {
                // Uses the combo index directly as the row index, so it depends on the combo and
                // table being built in the same order.
                DataRow row = dtPresets.Rows[cmbPreset.SelectedIndex];
                List<EqualizerSliderValue> lsteq = new List<EqualizerSliderValue>();
                for (int i = 0; i < row.Table.Columns.Count; i++)
                {
                    if (row.Table.Columns[i].ColumnName.ToLower().EndsWith("hz"))
                    {
                        string hz = row.Table.Columns[i].ColumnName.Substring(0, row.Table.Columns[i].ColumnName.Length - 2);
                        if (!Convert.IsDBNull(row[i]))
                        {
                            lsteq.Add(new EqualizerSliderValue(int.Parse(hz), (int)row[i]));
                        }
                    }
                    else if (row.Table.Columns[i].ColumnName.ToLower() == "preamp")
                    {
                        int preampGain = 0;
                        if (!Convert.IsDBNull(row[i]))
                        {
                            preampGain = (int)row[i];                            
                        }
                        lsteq.Add(new EqualizerSliderValue(-1, preampGain));
                    }
                }
                AddEqualizerSliders(lsteq);
            }
        }
        private void btnSavePreset_Click(object sender, EventArgs e)
        {
            // A preset needs a name: the loader skips an empty "[]" header.
            if (cmbPreset.Text.Trim() == "")
            {
                Module.ShowErrorMsg(TranslateHelper.Translate("Please enter a Preset Name !"));
                return;
            }
            // The untrimmed text becomes the stored name, while matching against existing presets
            // trims.
            SavePreset(cmbPreset.Text);          
        }
        private void btnDeletePreset_Click(object sender, EventArgs e)
        {
            if (Module.ShowQuestionDialog(TranslateHelper.Translate("Delete Preset. Are you sure ?"), TranslateHelper.Translate("Delete Preset ?")) == DialogResult.Yes)
            {
                // Removes only the first row whose trimmed, case-insensitive name matches. If none
                // matches, the file is still rewritten and reloaded unchanged.
                for (int i = 0; i < dtPresets.Rows.Count; i++)
                {
                    if (dtPresets.Rows[i]["name"].ToString().Trim().ToLower() == cmbPreset.Text.Trim().ToLower())
                    {
                        dtPresets.Rows.RemoveAt(i);
                        break;
                    }
                }
                SaveEqualizerPresets();
                LoadEqualizerPresets();
            }
        }

        private void ucEqualizerDetails_Load(object sender, EventArgs e)
        {
            // The four display names and the four codes below are added in matching order, so
            // index 1 ("Q-Factor") maps to "q".
            cmbWidthType.Items.Add(TranslateHelper.Translate("Hz"));
            cmbWidthType.Items.Add(TranslateHelper.Translate("Q-Factor"));
            cmbWidthType.Items.Add(TranslateHelper.Translate("Octave"));
            cmbWidthType.Items.Add(TranslateHelper.Translate("Slope"));

            WidthParameters.Add("h");
            WidthParameters.Add("q");
            WidthParameters.Add("o");
            WidthParameters.Add("s");

            cmbWidthType.SelectedIndex = 0;
        }
        /// <summary>
        /// Returns the code at the combo's selected index. It relies on the Load handler having
        /// filled both lists and selected index 0.
        /// </summary>
        public string GetWidthType()
        {
            return WidthParameters[cmbWidthType.SelectedIndex];
        }

        /// <summary>
        /// Asks for a frequency and appends one slider for it without rebuilding the others. The
        /// new slider keeps the gain its constructor gives it, and the parent form is not widened
        /// here.
        /// </summary>
        private void btnAddFrequency_Click(object sender, EventArgs e)
        {
            frmNumericUpDown frmAddFrequency = new frmNumericUpDown(frmNumericUpDown.EnumFormType.AddEqualizerFrequency);
            if (frmAddFrequency.ShowDialog() == DialogResult.OK)
            {
                EqualizerSlider newSlider = new EqualizerSlider((int)frmAddFrequency.nudValue.Value, ucEqualizerOwner.GainWidth, ucEqualizerOwner.ZeroGainPos);
                ucEqualizerOwner.Controls.Add(newSlider);
                // AddEqualizerSliders leaves txtmax 12 pixels past the last slider, so Left - 12
                // places the new slider right after it. For example, with txtmax at 500 and a
                // slider width W, the slider goes to 488 and the labels move to 500 + W.
                int sliderLeft = ucEqualizerOwner.Controls["txtmax"].Left - 12;
                newSlider.Left = sliderLeft;
                newSlider.Top = 0;
                sliderLeft += newSlider.Width + 12;
                ucEqualizerOwner.Controls["txtmax"].Left = sliderLeft;
                ucEqualizerOwner.Controls["txtmin"].Left = sliderLeft;
                ucEqualizerOwner.Controls["lblmax"].Left = sliderLeft + ucEqualizerOwner.Controls["txtmax"].Width;
                ucEqualizerOwner.Controls["lblmin"].Left = sliderLeft + ucEqualizerOwner.Controls["txtmax"].Width;
            }
        }
        /// <summary>
        /// Sorts the given list in place, so the caller's list order changes too. It then discards
        /// every existing slider and lays out a new row with the preamp first. Layout of both the
        /// owner and the form is suspended and is resumed in finally, even if a step throws.
        /// </summary>
        public void AddEqualizerSliders(List<EqualizerSliderValue> lsteq)
        {
            try
            {
                ucEqualizerOwner.SuspendLayout();
                ParentForm.SuspendLayout();
                lsteq.Sort();
                List<EqualizerSlider> lst = new List<EqualizerSlider>();
                // Sliders are gathered into a separate list first, because removing them while
                // enumerating Controls would change the collection being read.
                foreach (Control c in ucEqualizerOwner.Controls)
                {
                    EqualizerSlider es = c as EqualizerSlider;
                    if (es != null)
                    {
                        lst.Add(es);
                    }
                }
                foreach (EqualizerSlider es in lst)
                {
                    ucEqualizerOwner.Controls.Remove(es);
                    es.Parent = null;
                    es.Dispose();
                }
                int sliderLeft = 0;
                int sliderTop = 0;
                EqualizerSlider preampSlider = new EqualizerSlider(ucEqualizerOwner.GainWidth, ucEqualizerOwner.ZeroGainPos, TranslateHelper.Translate("Preamp"), TranslateHelper.Translate("Preamplify"));
                ucEqualizerOwner.Controls.Add(preampSlider);
                preampSlider.Left = sliderLeft;
                preampSlider.Top = sliderTop;
                sliderLeft += preampSlider.Width;
                for (int i = 0; i < lsteq.Count; i++)
                {
                    int bandHz = lsteq[i].Hz;
                    if (bandHz != -1)
                    {
                        EqualizerSlider es = new EqualizerSlider(bandHz, ucEqualizerOwner.GainWidth, ucEqualizerOwner.ZeroGainPos);
                        ucEqualizerOwner.Controls.Add(es);
                        es.GainValue = lsteq[i].Value;
                        es.Left = sliderLeft;
                        es.Top = sliderTop;
                        sliderLeft += es.Width;
                    }
                    else
                    {
                        // An entry with Hz -1 only sets the preamp's gain, and if several are
                        // present the last one wins.
                        preampSlider.GainValue = lsteq[i].Value;
                    }
                }
                // Leaves a 12-pixel gap before the min/max boxes, with their labels placed just to
                // the right of txtmax.
                sliderLeft += 12;
                ucEqualizerOwner.Controls["txtmax"].Left = sliderLeft;
                ucEqualizerOwner.Controls["txtmin"].Left = sliderLeft;
                ucEqualizerOwner.Controls["lblmax"].Left = sliderLeft + ucEqualizerOwner.Controls["txtmax"].Width;
                ucEqualizerOwner.Controls["lblmin"].Left = sliderLeft + ucEqualizerOwner.Controls["txtmax"].Width;

                // Widens the parent form when the equalizer no longer fits, but never narrows it.
                // A widened form that would pass the right edge of the primary screen's working
                // area is moved left so its right edge meets that edge.
                if (ParentForm.Width < Parent.Parent.Parent.Left + Parent.Width)
                {
                    ParentForm.Width = (Parent.Parent.Parent.Left + Parent.Width);
                    if(ParentForm.Width + ParentForm.Left> Screen.PrimaryScreen.WorkingArea.Width)
                    {
                        ParentForm.Left = Screen.PrimaryScreen.WorkingArea.Width - ParentForm.Width;
                    }
                }
            }
            finally
            {
                ucEqualizerOwner.ResumeLayout();
                ParentForm.ResumeLayout();
            }
        }

        /// <summary>
        /// Toggles between the 31-band and 11-band sets. The button text then names the other set.
        /// </summary>
        public void btnMoreLessFrequencies_Click(object sender, EventArgs e)
        {
            string strsteps = "";
            string moresteps = "20,25,31,40,50,63,80,100,125,160,200,250,315,400,500,630,800,1000,1250,1600,2000,2500,3150,4000,5000,6300,8000,10000,12500,16000,20000";
            string lesssteps = "20,70,180,320,600,1000,3000,6000,12000,14000,16000";
            string[] Steps;
            if (!IsMoreFrequencies)
            {
                IsMoreFrequencies = true;
                strsteps = moresteps;
                btnMoreLessFrequencies.Text = TranslateHelper.Translate("Less Frequencies");
            }
            else
            {
                IsMoreFrequencies = false;
                strsteps = lesssteps;
                btnMoreLessFrequencies.Text = TranslateHelper.Translate("More Frequencies");
            }
            
            Steps = strsteps.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            // Both lists and the frequency are wrapped in commas, so the test below matches whole
            // entries only; 20 does not match inside 200 or 2000. For example, on the switch to
            // the 11-band set, 25 Hz is dropped, 1000 Hz keeps its gain and a custom 440 Hz stays.
            List<EqualizerSlider> lst = new List<EqualizerSlider>();
            List<EqualizerSliderValue> sliderValues = new List<EqualizerSliderValue>();
            foreach (Control c in ucEqualizerOwner.Controls)
            {
                EqualizerSlider es = c as EqualizerSlider;
                if (es != null)
                {
                    lst.Add(es);
                    // The preamp, the bands of the chosen set and custom frequencies keep their
                    // gain across the rebuild; a band of the other set alone leaves.
                    if (("," + strsteps + ",").Contains("," + es.Hz + ",") || !("," + moresteps + "," + lesssteps + ",").Contains("," + es.Hz + ","))
                    {
                        sliderValues.Add(new EqualizerSliderValue(es.Hz, es.GainValue));
                    }
                }
            }
            // Old sliders are disposed here. AddEqualizerSliders then finds none left and builds
            // everything from sliderValues.
            foreach(EqualizerSlider es in lst)
            {
                ucEqualizerOwner.Controls.Remove(es);
                es.Parent = null;
                es.Dispose();
            }

            for (int i = 0; i < Steps.Length; i++)
            {
                int stepHz = int.Parse(Steps[i]);
                bool alreadyListed = false;
                // Skips frequencies that were kept from the previous sliders, so a kept band is
                // not added a second time.
                foreach(EqualizerSliderValue sliderValue in sliderValues)
                {
                    if (sliderValue.Hz == stepHz)
                    {
                        alreadyListed = true;
                        break;
                    }
                }
                // Frequencies of the chosen set that are not shown yet are added, at 0.
                if (!alreadyListed)
                {
                    sliderValues.Add(new EqualizerSliderValue(stepHz, 0));
                }
            }

            AddEqualizerSliders(sliderValues);
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the tooltip, before the base
        /// control's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and applies their resources. It also wires the click,
        /// selection and Load handlers used above, so Load fills cmbWidthType only after this has
        /// run.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MP3JoinerExpert.ucEqualizerDetails)
			);
			this.label1 = new System.Windows.Forms.Label();
			this.cmbPreset = new System.Windows.Forms.ComboBox();
			this.btnSavePreset = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnDeletePreset = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnInvert = new System.Windows.Forms.Button();
			this.nudWidth = new System.Windows.Forms.NumericUpDown();
			this.cmbWidthType = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnAddFrequency = new System.Windows.Forms.Button();
			this.btnMoreLessFrequencies = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// cmbPreset
			// 
			this.cmbPreset.FormattingEnabled = true;
			resources.ApplyResources(this.cmbPreset, "cmbPreset");
			this.cmbPreset.Name = "cmbPreset";
			this.cmbPreset.SelectedIndexChanged += new System.EventHandler(this.cmbPreset_SelectedIndexChanged);
			// 
			// btnSavePreset
			// 
			resources.ApplyResources(this.btnSavePreset, "btnSavePreset");
			this.btnSavePreset.Image = global::MP3JoinerExpert.Properties.Resources.disk_blue;
			this.btnSavePreset.Name = "btnSavePreset";
			this.toolTip1.SetToolTip(this.btnSavePreset, resources.GetString("btnSavePreset.ToolTip"));
			this.btnSavePreset.UseVisualStyleBackColor = true;
			this.btnSavePreset.Click += new System.EventHandler(this.btnSavePreset_Click);
			// 
			// btnDeletePreset
			// 
			resources.ApplyResources(this.btnDeletePreset, "btnDeletePreset");
			this.btnDeletePreset.Image = global::MP3JoinerExpert.Properties.Resources.delete;
			this.btnDeletePreset.Name = "btnDeletePreset";
			this.toolTip1.SetToolTip(this.btnDeletePreset, resources.GetString("btnDeletePreset.ToolTip"));
			this.btnDeletePreset.UseVisualStyleBackColor = true;
			this.btnDeletePreset.Click += new System.EventHandler(this.btnDeletePreset_Click);
			// 
			// btnClear
			// 
			resources.ApplyResources(this.btnClear, "btnClear");
			this.btnClear.Image = global::MP3JoinerExpert.Properties.Resources.brush2;
			this.btnClear.Name = "btnClear";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnInvert
			// 
			resources.ApplyResources(this.btnInvert, "btnInvert");
			this.btnInvert.Name = "btnInvert";
			this.btnInvert.UseVisualStyleBackColor = true;
			this.btnInvert.Click += new System.EventHandler(this.btnInvert_Click);
			// 
			// nudWidth
			// 
			this.nudWidth.DecimalPlaces = 2;
			resources.ApplyResources(this.nudWidth, "nudWidth");
			this.nudWidth.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.nudWidth.Name = "nudWidth";
			this.nudWidth.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
			// 
			// cmbWidthType
			// 
			this.cmbWidthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbWidthType, "cmbWidthType");
			this.cmbWidthType.FormattingEnabled = true;
			this.cmbWidthType.Name = "cmbWidthType";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Name = "label3";
			// 
			// btnAddFrequency
			// 
			resources.ApplyResources(this.btnAddFrequency, "btnAddFrequency");
			this.btnAddFrequency.Image = global::MP3JoinerExpert.Properties.Resources.add;
			this.btnAddFrequency.Name = "btnAddFrequency";
			this.btnAddFrequency.UseVisualStyleBackColor = true;
			this.btnAddFrequency.Click += new System.EventHandler(this.btnAddFrequency_Click);
			// 
			// btnMoreLessFrequencies
			// 
			resources.ApplyResources(this.btnMoreLessFrequencies, "btnMoreLessFrequencies");
			this.btnMoreLessFrequencies.Name = "btnMoreLessFrequencies";
			this.btnMoreLessFrequencies.UseVisualStyleBackColor = true;
			this.btnMoreLessFrequencies.Click += new System.EventHandler(this.btnMoreLessFrequencies_Click);
			// 
			// ucEqualizerDetails
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.btnMoreLessFrequencies);
			this.Controls.Add(this.btnAddFrequency);
			this.Controls.Add(this.nudWidth);
			this.Controls.Add(this.cmbWidthType);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnInvert);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnDeletePreset);
			this.Controls.Add(this.btnSavePreset);
			this.Controls.Add(this.cmbPreset);
			this.Controls.Add(this.label1);
			this.Name = "ucEqualizerDetails";
			this.Load += new System.EventHandler(this.ucEqualizerDetails_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
