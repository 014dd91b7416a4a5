/*
 * Lets the user pick an encoding profile plus audio, fade, silence, metadata, mix, effect and
 * extra ffmpeg options, and turns the choice into an output extension and an ffmpeg argument
 * string. Load fills the category and profile lists from the profiles XML file, then restores the
 * controls from a batch OutputFormatResult or from Settings. Showing the Parameters tab parses the
 * profile's audio codec and builds an input for each matching option in fullhelp.txt, kept in the
 * index-paired lists parametersControls and parameters. On OK, options changed from their snapshot
 * are appended to the profile's arguments, and the choices are stored in OutputFormatResult or in
 * Settings and the recent-profile list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;


namespace MP3JoinerExpert
{
    /// <summary>
    /// Three constructors decide the mode: the parameterless one is interactive and the other two
    /// are batch mode. Extension and FFMpegParameters hold what OK produces; in batch mode
    /// OutputFormatResult also carries the full set of choices.
    /// </summary>
    public class frmOutputFormat : CustomForm
    {
        /// <summary>
        /// Row 0 is always the translated "Recent Profiles" entry, and the remaining rows are the
        /// distinct category names from the profiles file, sorted. MultiSelect is off, so at most
        /// one row is selected.
        /// </summary>
        private ListView lvCategory;
        /// <summary>
        /// Shows profile labels. Its row index is also the index into selectedCategoryProfiles,
        /// which is how the OK, edit, delete and Parameters code turn a selected row into a profile
        /// name.
        /// </summary>
        private ListView lvProfile;
        private TabControl tabControl1;
        private TabPage tabPage2;
        private ComboBox cmbAudioChannels;
        private Label label8;
        private ComboBox cmbAudioBitrate;
        private Label label7;
        private ComboBox cmbSampleRate;
        private Label label6;
        private ComboBox cmbVolume;
        private Label label5;
        private TabPage tabPage3;
        private RichTextBox txtFFMpeg2ndPass;
        private Label label11;
        private RichTextBox txtFFMpeg1stPass;
        private Label label10;
        private RichTextBox txtFFMpegAddParameters;
        private Label label9;
        private Button btnCancel2;
        private Button btnOK2;
        private Label label12;
        private Button btnNewProfile;
        private Button btnEditProfile;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader1;
        private CheckBox chkNormalize;
        private Button btnDeleteProfile;
        private CheckBox chkMute;
        private TabPage tabPage4;
        private NumericUpDown nudCrossFade;
        private CheckBox chkCrossFadeFadeFirstLast;
        private NumericUpDown nudFadeIn;
        private CheckBox chkFadeIn;
        private Label label2;
        private NumericUpDown nudAddSilence;
        private CheckBox chkAddSilence;
        private Label label1;
        private CheckBox chkCrossFade;
        private Label label14;
        private Label label13;
        private NumericUpDown nudFadeOut;
        private CheckBox chkFadeOut;
        private CheckBox chkAddSilenceEnd;
        private CheckBox chkAddSilenceBegin;
        private TabPage tabPage1;
        private CheckBox chkCopyMetadataAudioFile;
        private Button btnBrowseMetadataAudioFile;
        private TextBox txtMetadataAudioFile;
        private NumericUpDown nudMetadata;
        private CheckBox chkCopyMetadata;
        private OpenFileDialog openFileDialog1;
        private TabPage tabPage5;
        private ComboBox cmbMixVolume;
        private Label label16;
        private CheckBox chkMixAudio;
        private TextBox txtMixAudioFile;
        private Label label15;
        private Button btnBrowseMixAudio;
        private ColorDialog colorDialog1;
        private TabPage tabPage8;
        private Label label29;
        private CheckBox chkQuickJoin;
        private CheckBox chkMetadataEdit;
        private Label lblVBRQuality;
        private CheckBox chkVBR;
        private NumericUpDown nudQuality;
        private CheckBox chkTwoPass;
        private TabPage tabPage6;
        private RichTextBox txtAudioEffects;
        private CheckBox chkAudioEffects;
        private Button btnMetadata;
        private TabPage tabPageParameters;
        private FlowLayoutPanel fplEncoderParameters;
        private RichTextBox txtParameterDesc;
        /// <summary>
        /// Name and label of each profile shown in lvProfile, in row order. LoadCategory replaces
        /// the whole list on every reload, so an index taken from lvProfile only holds until the
        /// next reload.
        /// </summary>
        private List<SelectedCategoryProfile> selectedCategoryProfiles = new List<SelectedCategoryProfile>(); 
         
        /// <summary>
        /// Set by OK from the profile's ext element, with a leading dot added when it is missing.
        /// </summary>
        public string Extension = "";
        /// <summary>
        /// Set by OK: the profile's ffmpeg_parameters, followed by the options changed on the
        /// Parameters tab when there are any.
        /// </summary>
        public string FFMpegParameters = "";

        /// <summary>
        /// In batch mode this brings in earlier choices for Load to restore, and OK replaces it
        /// with a new object holding the current ones. The parameterless constructor leaves it
        /// null, so Load restores from Settings instead.
        /// </summary>
        public OutputFormatResult OutputFormatResult = null;
        /// <summary>
        /// True while Load restores controls and while btnMetadata_Click runs. The effects and
        /// edit-metadata checkbox handlers check it, so setting those boxes from code does not open
        /// their dialogs.
        /// </summary>
        private bool updating = false;
        /// <summary>
        /// Chosen by the constructor; decides whether OK writes to OutputFormatResult or to
        /// Settings and the recent-profile list.
        /// </summary>
        private bool batchmode = false;
        /// <summary>
        /// Lower-cased profile extension with its dot, such as ".mp3". It is the fileext key for
        /// saved parameter values, and lvProfile_SelectedIndexChanged clears it when another
        /// profile is chosen.
        /// </summary>
        private string fileExtension = "";
        /// <summary>
        /// Lines of fullhelp.txt, appended by Load. LoadEncoderMuxerParameters scans them for the
        /// sections and options of the selected codec.
        /// </summary>
        private List<string> helpLines = new List<string>();
        /// <summary>
        /// Audio codec text taken from the profile's -c:a or -acodec argument. It may hold several
        /// names separated by commas, which LoadEncoderMuxerParameters splits.
        /// </summary>
        private string selectedCodec = "";
        /// <summary>
        /// Set to true by LoadEncoderMuxerParameters. LoadExtendedParameters builds the parameter
        /// controls itself only while this is still false.
        /// </summary>
        private bool parametersDefined = false;

        public XmlNode formatNode = null;
        /// <summary>
        /// LoadExtendedParameters reads its SavedValues child; while it is null, no saved parameter
        /// values are restored.
        /// </summary>
        public XmlNode encoderNode = null;
        public string FileExtension = "";
        public string EncoderParameters = "";

        /// <summary>
        /// One entry per control in parametersControls, at the same index: option name, range,
        /// default, value type and, for combos and flags, the extra data GetSelectedParameters
        /// needs to write the argument.
        /// </summary>
        public List<EncoderMuxerParameter> parameters = new List<EncoderMuxerParameter>();
        /// <summary>
        /// Filled only by LoadEncoderMuxerParameters, and cleared at its start and when another
        /// profile is selected.
        /// </summary>
        private List<Control> parametersControls = new List<Control>();
        /// <summary>
        /// Designer component container, disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        public frmOutputFormat(bool for_batch_join)
        {
            // Must run first, since the title change below and every later step use the designer's
            // controls.
            InitializeComponent();
            // Stored before Load runs, so Load and OK already know which mode they are in.
            batchmode = for_batch_join;

            if (batchmode)
            {
                // The batch title replaces the one the resources gave the form.
                this.Text = TranslateHelper.Translate("Please specify Default Output Format for Batch Joins");

            }
        }

        /// <summary>
        /// Interactive mode: no result object, so Load restores from Settings and OK writes back to
        /// Settings.
        /// </summary>
        public frmOutputFormat() : this(false)
        {
        }

        /// <summary>
        /// Batch mode with earlier choices. OutputFormatResult is assigned once this(true) has
        /// finished and before Load, which restores the controls from it.
        /// </summary>
        public frmOutputFormat(OutputFormatResult res) : this(true)
        {
            OutputFormatResult = res;
        }


        /// <summary>
        /// Static, so every instance of the form shares it. Load fills it from the per-user
        /// output-format.xml; LoadEncoderMuxerParameters looks up extension elements in it, and
        /// SaveExtendedParameters creates its elements with it. Methods that declare a local doc
        /// work on the profiles file instead and do not touch this one.
        /// </summary>
        public static XmlDocument doc = new XmlDocument();

        /// <summary>
        /// Opens the profile editor for a new profile. On OK both lists are reloaded with the new
        /// profile's name and category, so that category and that profile come up selected.
        /// </summary>
        private void btnNewProfile_Click(object sender, EventArgs e)
        {
            frmProfile f = new frmProfile(true);
            if (f.ShowDialog() == DialogResult.OK)
            {
                LoadProfiles(f.txtProfileName.Text.Trim(),f.cmbCategory.Text.Trim());
            }
        }

        /// <summary>
        /// Fills the categories with every distinct cat in the profiles file, sorted, after the
        /// "Recent Profiles" entry at row 0. An empty CategoryName, or that entry's text, selects
        /// row 0. A name that is not in the file selects no category, and the profile list then
        /// stays empty.
        /// </summary>
        private void LoadProfiles(string ProfileName, string CategoryName)
        {
            // Each method here loads the profiles file afresh, so changes saved by another method
            // or by the profile dialog are seen.
            XmlDocument doc = new XmlDocument();
            try
            {
               
                doc.Load(Module.ProfilesFile);
            }
            catch
            {
                Module.ShowErrorMsg("Error. Could not read valid Profiles File !");
                return;
            }

            // Every cat element anywhere in the file, so a profile listed under several categories
            // adds each of them.
            XmlNodeList nl = doc.SelectNodes("//cat");
            List<string> cats = new List<string>();
            for (int i = 0; i < nl.Count; i++)
            {
                string cat = nl[i].InnerText;
                // IndexOf keeps only the first of equal names: cats a, b, a give a, b.
                if (cats.IndexOf(cat) < 0)
                {
                    cats.Add(cat);
                }
            }
            cats.Sort();

            // Both lists are cleared together, since the profile rows belong to the category list
            // being replaced.
            lvCategory.Items.Clear();
            lvProfile.Items.Clear();

            // The translated text is kept in recentItem so CategoryName can be compared with
            // exactly what is shown.
            ListViewItem recentItem = lvCategory.Items.Add(TranslateHelper.Translate("Recent Profiles"));

            for(int i=0;i<cats.Count;i++)
            {
                lvCategory.Items.Add(cats[i]);

                // Category names are compared exactly, case included; an empty name matches
                // nothing here.
                if (CategoryName != string.Empty && cats[i] == CategoryName)
                {
                    lvCategory.Items[lvCategory.Items.Count-1].Selected = true;
                }
            }

            if (lvCategory.Items.Count > 0)
            {
                // Example: with an empty CategoryName, row 0 is selected and CategoryName becomes
                // the Recent Profiles text, so LoadCategory fills the list from the RecentProfile
                // elements.
                if (CategoryName == string.Empty || CategoryName == recentItem.Text)
                {
                    lvCategory.Items[0].Selected = true;
                    CategoryName = lvCategory.Items[0].Text;
                }
            }
           
            // LoadCategory reads lvCategory's selected index to choose between the recent list and
            // a category, so it runs after the selection above is settled; ProfileName then picks
            // the row.
            LoadCategory(CategoryName, ProfileName);
            // Each single column is made just narrower than its list so labels use nearly the
            // whole row.
            lvCategory.Columns[0].Width = lvCategory.Width - 7;
            lvProfile.Columns[0].Width = lvProfile.Width - 7;
        }

        /// <summary>
        /// Builds an HTML unordered list of every profile's label, in file order, and replaces the
        /// clipboard contents with it.
        /// </summary>
        public static void ProfilesToText()
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(Module.ProfilesFile);
            }
            catch
            {
                Module.ShowErrorMsg("Error. Could not read valid Profiles File !");
                return;
            }

            XmlNodeList profiles = doc.SelectNodes("//Profile");
            // Example: labels A and B give the lines "<ul>", "<li>A</li>", "<li>B</li>" and
            // "</ul>", joined by CR LF.
            string str = "<ul>\r\n";
            for (int i = 0; i < profiles.Count; i++)
            {
                string name = profiles[i].SelectSingleNode("label").InnerText;
                str += "<li>" + name + "</li>\r\n";
            }

            str += "</ul>";


            // Clipboard access needs a single-threaded apartment thread, such as the form's UI
            // thread.
            Clipboard.Clear();
            Clipboard.SetText(str);
        }

        /// <summary>
        /// Rebuilds lvProfile for the selected category, with rows in the same order as
        /// selectedCategoryProfiles. With no category selected the list ends up empty. A
        /// missing or unreadable profiles file leaves the previous rows in place.
        /// </summary>
        private void LoadCategory(string CategoryName, string ProfileName)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(Module.ProfilesFile);
            }
            catch
            {
                Module.ShowErrorMsg("Error. Could not read valid Profiles File !");
                return;
            }

            // A new list rather than a cleared one; the rows below are rebuilt from it.
            selectedCategoryProfiles = new List<SelectedCategoryProfile>();

            if (lvCategory.SelectedIndices.Count > 0)
            {
                // Row 0 lists the recent profiles. Each RecentProfile element holds a profile
                // name, which is looked up through the Profile element's name attribute.
                if (lvCategory.SelectedIndices[0] == 0)
                {
                    XmlNodeList nl = doc.SelectNodes("//RecentProfile");

                    for (int i = 0; i < nl.Count; i++)
                    {
                        XmlNode profileNode = doc.SelectSingleNode("//Profile[@name='" + nl[i].InnerText + "']");

                        // Recent names whose profile no longer exists, for example after a delete,
                        // are left out instead of shown.
                        if (profileNode == null)
                        {
                            continue;
                        }

                        string label = profileNode.SelectSingleNode("label").InnerText;
                        SelectedCategoryProfile scp = new SelectedCategoryProfile();
                        scp.Name=nl[i].InnerText;
                        scp.Label = label;

                        selectedCategoryProfiles.Add(scp);
                    }

                }

                else
                {
                    // Any other row lists profiles whose cat text equals CategoryName; the cat
                    // element's parent is taken as the Profile element.
                    XmlNodeList nl = doc.SelectNodes("//cat");

                    for (int i = 0; i < nl.Count; i++)
                    {
                        string cat = nl[i].InnerText;
                        if (cat == CategoryName)
                        {
                            string label = nl[i].ParentNode.SelectSingleNode("label").InnerText;
                            string name = nl[i].ParentNode.Attributes.GetNamedItem("name").Value;
                            // A profile carrying the same cat twice would otherwise be listed
                            // twice; names are compared, not labels.
                            bool exist = false;
                            for (int j = 0; j < selectedCategoryProfiles.Count; j++)
                            {
                                if (selectedCategoryProfiles[j].Name == name)
                                {
                                    exist = true;
                                    break;
                                }
                            }
                            if (!exist)
                            {
                                SelectedCategoryProfile scp = new SelectedCategoryProfile();
                                scp.Name = nl[i].ParentNode.Attributes.GetNamedItem("name").Value;
                                scp.Label = label;

                                selectedCategoryProfiles.Add(scp);
                            }
                        }
                    }

                    
                }
            }


            // Sorting before the rows are added keeps row i and selectedCategoryProfiles[i] in
            // step, which every handler that uses lvProfile.SelectedIndices depends on.
            selectedCategoryProfiles.Sort(new SelectedCategoryComparer());

            lvProfile.Items.Clear();
            
            for (int i = 0; i < selectedCategoryProfiles.Count; i++)
            {
                lvProfile.Items.Add(selectedCategoryProfiles[i].Label);
                // The profile is matched by its name attribute, while the row shows its label.
                if (ProfileName != string.Empty)
                {
                    if (selectedCategoryProfiles[i].Name == ProfileName)
                    {
                        lvProfile.Items[lvProfile.Items.Count-1].Selected=true;
                    }
                }
            }
            // With no ProfileName the first row is selected. With a name that matches no row
            // nothing is selected, and OK then asks for a profile.
            if (ProfileName == string.Empty)
            {
                if (lvProfile.Items.Count > 0)
                {
                    lvProfile.Items[0].Selected = true;
                }
            }

        }


        private void frmOutputFormat_Load(object sender, EventArgs e)
        {
            try
            {

                // Held for the whole of Load so restoring checkbox values does not open the
                // effects or metadata dialogs from their handlers; the finally block clears it
                // even when a step throws.
                updating = true;
                // The profile and category to preselect come from the batch result when there is
                // one, otherwise from the last interactive choice stored in Settings.
                if (OutputFormatResult != null)
                {
                    LoadProfiles(OutputFormatResult.selectedProfile, OutputFormatResult.selectedProfileCategory);
                }
                else
                {
                    LoadProfiles(Properties.Settings.Default.SelectedProfile, Properties.Settings.Default.SelectedProfileCategory);
                }


                // The combos get their item lists before their Text is restored below.
                LoadSettings();
                // The shared edited-metadata table is dropped first; LoadOutputFormatResult may
                // then restore it from the batch result.
                frmMetadata.dtMetadata = null;
                if (OutputFormatResult != null)
                {
                    LoadOutputFormatResult();
                }
                else
                {
                    LoadMySettings();
                }

                // When metadata is copied from a file, album art is taken from the input as well.
                if (chkCopyMetadata.Checked || chkCopyMetadataAudioFile.Checked)
                {
                    Properties.Settings.Default.AlbumArtImageFile = FFMpegAlbumArtHelper.SameAsInputFile;
                }



                // A remembered same-as-input image that no longer exists on disk is forgotten.
                if (Properties.Settings.Default.SameAsInputAlbumArtImageFile != string.Empty && !File.Exists(Properties.Settings.Default.SameAsInputAlbumArtImageFile))
                {
                    Properties.Settings.Default.SameAsInputAlbumArtImageFile = string.Empty;
                }

                // Lowering Maximum to the number of files clamps a restored index that exceeds it.
                // It stays at least the Minimum of 1, so an empty list keeps a valid 1-based index.
                nudMetadata.Maximum = Math.Max(1, frmMain.Instance.dt.Rows.Count);

                // fullhelp.txt is read from the program folder; LoadEncoderMuxerParameters needs
                // these lines to build the Parameters tab.
                using (StreamReader sr = new StreamReader(Application.StartupPath+"\\fullhelp.txt"))
                {
                    string line;
                    while((line=sr.ReadLine())!=null)
                    {
                        helpLines.Add(line);
                    }
                }

                // The per-user copy lives under ApplicationData in a folder named after the
                // application. On first use it is copied from the program folder, creating the
                // folder when needed; after that the user's copy is loaded, so changes to it
                // persist.
                string fileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + Module.AppName + "\\output-format.xml";

                if (!File.Exists(fileName))
                {
                    if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));

                    }
                    File.Copy(Application.StartupPath + "\\output-format.xml", fileName, true);
                }
                // Loaded into the static doc shared by all instances of the form.
                doc.Load(fileName);

                    // With neither set, Enter and Esc press no button; the dialog closes through
                    // the OK and Cancel click handlers setting DialogResult.
                    CancelButton = null;
                    AcceptButton = null;

            }
            finally
            {
                updating = false;
            }
        }

        /// <summary>
        /// Reloads the profile list for the clicked category with no profile name, so its first
        /// profile is selected. Edit is enabled only while a category is selected.
        /// btnDeleteProfile_Click also calls this, with null arguments, to refresh.
        /// </summary>
        private void lvCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvCategory.SelectedIndices.Count > 0)
            {
                LoadCategory(lvCategory.SelectedItems[0].Text,"");
                btnEditProfile.Enabled = true;
            }
            else
            {
                btnEditProfile.Enabled = false;
            }
        }

        private void btnCancel2_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK2_Click(object sender, EventArgs e)
        {
            // Checks run in this order and each stops OK with a message: no profile selected, a
            // mix file that does not exist, then mute together with mix.
            if (lvProfile.SelectedIndices.Count == 0)
            {
                Module.ShowErrorMsg("Please select a Profile first !");
                return;
            }


            if (chkMixAudio.Checked && !File.Exists(txtMixAudioFile.Text))
            {
                Module.ShowErrorMsg("Error. Mix Audio File does not exist !");
                return;
            }

            if (chkMute.Checked && chkMixAudio.Checked)
            {
                Module.ShowErrorMsg("Cannot Mute Audio and Mix Audio at the same time !");
                return;
            }


            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(Module.ProfilesFile);
            }
            catch
            {
                Module.ShowErrorMsg("Error. Could not read valid Profiles File !");
                return;
            }

            // The profile is found by the name behind the selected row, through the index shared
            // with selectedCategoryProfiles.
            XmlNode profileNode = doc.SelectSingleNode("//Profile[@name='" + selectedCategoryProfiles[lvProfile.SelectedIndices[0]].Name + "']");

            Extension = profileNode.SelectSingleNode("ext").InnerText;
            // Example: an ext of "mp3" becomes ".mp3", while ".mp3" is kept as it is.
            if (!Extension.StartsWith("."))
            {
                Extension = "." + Extension;
            }

            FFMpegParameters = profileNode.SelectSingleNode("ffmpeg_parameters").InnerText;
            try
            {
                // Adds the Parameters tab options that differ from their starting values. Example:
                // profile "-c:a aac" and changed options "-b 128 " give "-c:a aac -b 128  ". An
                // empty string, or any exception, leaves the profile arguments alone.
                string extraParameters = GetSelectedParameters();
                if (extraParameters != string.Empty)
                {
                    FFMpegParameters = FFMpegParameters + " " + extraParameters + " ";
                }
            }
            catch
            {

            }

            if (batchmode)
            {
                // A new object replaces the one passed in; SaveOutputFormatResult then copies
                // every control into it.
                OutputFormatResult = new OutputFormatResult();
                OutputFormatResult.selectedProfile = selectedCategoryProfiles[lvProfile.SelectedIndices[0]].Name;
                OutputFormatResult.selectedProfileCategory = lvCategory.Items[lvCategory.SelectedIndices[0]].Text;
                OutputFormatResult.extension = Extension;
                OutputFormatResult.ffmpegParameters = FFMpegParameters;
                SaveOutputFormatResult();
            }
            else
            {
                // Interactive mode: the profile becomes the remembered choice, moves to the front
                // of the recent list in the profiles file, and the control values go to Settings.
                Properties.Settings.Default.SelectedProfile = selectedCategoryProfiles[lvProfile.SelectedIndices[0]].Name;
                Properties.Settings.Default.SelectedProfileCategory = lvCategory.Items[lvCategory.SelectedIndices[0]].Text;
                
                SaveRecentProfile(selectedCategoryProfiles[lvProfile.SelectedIndices[0]].Name);

                SaveSettings();
            }
            // Closes the dialog with OK once the results above are stored.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Moves ProfileName to the front of the RecentProfile list in the profiles file, adding it
        /// when absent, and trims the list to twelve entries before saving.
        /// </summary>
        private void SaveRecentProfile(string ProfileName)
        {
            XmlDocument doc = new XmlDocument();
            try
            {

                doc.Load(Module.ProfilesFile);
            }
            catch
            {
                Module.ShowErrorMsg("Error. Could not read valid Profiles File !");
                return;
            }

            // The node list is read in full when Count is first taken, so removing and prepending
            // nodes inside the loop does not change which nodes are visited.
            XmlNodeList nl = doc.SelectNodes("//RecentProfile");

            bool found = false;
            for (int i = 0; i < nl.Count; i++)
            {
                if (nl[i].InnerText == ProfileName)
                {
                    found = true;
                    // The entry is moved by prepending a fresh element with the same text and
                    // removing the old node.
                    XmlNode newNode = doc.CreateElement("RecentProfile");
                    newNode.InnerText = ProfileName;
                    nl[i].ParentNode.PrependChild(newNode);
                    nl[i].ParentNode.RemoveChild(nl[i]);
                }

                // Positions 12 and beyond are removed, and position 11 too when the name was not
                // found before it, which leaves room for the name prepended below. Example: twelve
                // entries without the name lose the last one, then the name is added first.
                if (i == 11 && !found || i > 11)
                {
                    nl[i].ParentNode.RemoveChild(nl[i]);

                }
            }

            // Not in the list: added at the front of the RecentProfiles element.
            if (!found)
            {
                XmlNode newNode = doc.CreateElement("RecentProfile");
                newNode.InnerText = ProfileName;

                XmlNode node = doc.SelectSingleNode("//RecentProfiles");
                node.PrependChild(newNode);
                

            }

            
            // The file is saved even when only the order changed.
            doc.Save(Module.ProfilesFile);
        }

        private void PrintRecentProfiles()
        {
            XmlDocument doc = new XmlDocument();
            try
            {

                doc.Load(Module.ProfilesFile);
            }
            catch
            {
                Module.ShowErrorMsg("Error. Could not read valid Profiles File !");
                return;
            }

            XmlNodeList nl = doc.SelectNodes("//RecentProfile");

            for (int i = 0; i < nl.Count;i++)
            {
                string label = nl[i].InnerText;
            }
        }

        /// <summary>
        /// Fills the volume, channel, bitrate and sample-rate combos from the encoding options
        /// file. If that file cannot be read, a message is shown and the combos stay empty.
        /// </summary>
        private void LoadSettings()
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(Module.EncodingOptionsFile);
            }
            catch
            {
                Module.ShowErrorMsg("Error. Could not load Video Encoding Options File !");
                return;
            }

            XmlNodeList nl = doc.SelectNodes("//Volume");

            // Each combo starts with an empty item so an option can be left unset; the volume
            // values fill the mix volume combo as well.
            cmbVolume.Items.Add("");
            cmbMixVolume.Items.Add("");

            for (int i = 0; i < nl.Count; i++)
            {
                cmbVolume.Items.Add(nl[i].InnerText);
                cmbMixVolume.Items.Add(nl[i].InnerText);
            }

            nl = doc.SelectNodes("//AudioChannel");

            cmbAudioChannels.Items.Add("");

            for (int i = 0; i < nl.Count; i++)
            {
                cmbAudioChannels.Items.Add(nl[i].InnerText);
            }

            nl = doc.SelectNodes("//AudioBitrate");
            cmbAudioBitrate.Items.Add("");
            for (int i = 0; i < nl.Count; i++)
            {
                cmbAudioBitrate.Items.Add(nl[i].InnerText);
            }

            nl = doc.SelectNodes("//AudioSampleRate");

            cmbSampleRate.Items.Add("");

            for (int i = 0; i < nl.Count; i++)
            {
                cmbSampleRate.Items.Add(nl[i].InnerText);
            }

            
            
        }

        /// <summary>
        /// Restores the controls from Settings in interactive mode. The metadata and silence
        /// checkbox handlers run as each box is set, so a later true value unchecks an earlier one;
        /// for example CopyMetadataFromAudioFile being true unchecks chkCopyMetadata.
        /// </summary>
        private void LoadMySettings()
        {
            cmbVolume.Text = Properties.Settings.Default.OFVolume;
            cmbAudioBitrate.Text = Properties.Settings.Default.OFAudioBitrate;
            cmbAudioChannels.Text = Properties.Settings.Default.OFAudioChannels;
            cmbSampleRate.Text = Properties.Settings.Default.OFSampleRate;
            chkTwoPass.Checked = Properties.Settings.Default.OFTwoPass;
            txtFFMpeg1stPass.Text = Properties.Settings.Default.OF1stPassParameters;
            txtFFMpeg2ndPass.Text = Properties.Settings.Default.OF2ndPassParameters;
            txtFFMpegAddParameters.Text = Properties.Settings.Default.OFAdditionalParameters;
            chkNormalize.Checked = Properties.Settings.Default.OFAudioNormalize;
            chkMute.Checked = Properties.Settings.Default.OFMute;
            chkCopyMetadata.Checked = Properties.Settings.Default.CopyMetadataFromAudio;
            // Set before Load lowers nudMetadata.Maximum to the file count, which then clamps this
            // value.
            nudMetadata.Value = Properties.Settings.Default.CopyMetadataFromAudioIndex;
            chkFadeIn.Checked = Properties.Settings.Default.FadeIn;
            nudFadeIn.Value = Properties.Settings.Default.FadeInSecondsVal;
            chkFadeOut.Checked = Properties.Settings.Default.FadeOut;
            nudFadeOut.Value = Properties.Settings.Default.FadeOutSecondsVal;
            chkCrossFade.Checked = Properties.Settings.Default.OFCrossFade;
            nudCrossFade.Value = Properties.Settings.Default.OFCrossFadeSecondsVal;
            chkCrossFadeFadeFirstLast.Checked = Properties.Settings.Default.OFCrossFadeFirstLastFade;
            chkMixAudio.Checked = Properties.Settings.Default.OFMixAudio;
            txtMixAudioFile.Text = Properties.Settings.Default.OFMixAudioFIle;
            cmbMixVolume.Text = Properties.Settings.Default.OFMixVolume;
            chkQuickJoin.Checked = Properties.Settings.Default.OFQuickJoin;
            chkAudioEffects.Checked = Properties.Settings.Default.OFAudioEffects;
            txtAudioEffects.Text = Properties.Settings.Default.OFAudioEffectsArgs;
            chkCopyMetadataAudioFile.Checked = Properties.Settings.Default.CopyMetadataFromAudioFile;
            // When copying from the list, the first file in the main list becomes the album source
            // until SaveSettings picks the file at the chosen index.
            if (Properties.Settings.Default.CopyMetadataFromAudio)
            {
                if (frmMain.Instance.dt.Rows.Count > 0)
                {
                    FFMPEGInfo finfo = (FFMPEGInfo)frmMain.Instance.dt.Rows[0]["videoinfo"];
                    Properties.Settings.Default.AlbumAudioFile = finfo.Filepath;
                }
            }
            txtMetadataAudioFile.Text = Properties.Settings.Default.CopyMetadataAudioFile;
            chkAddSilence.Checked = Properties.Settings.Default.OFAddSilence;
            nudAddSilence.Value = Properties.Settings.Default.OFAddSilenceSeconds;
            chkAddSilenceBegin.Checked = Properties.Settings.Default.OFAddSilenceBeginning;
            // End is always set to the opposite of Begin.
            chkAddSilenceEnd.Checked = !Properties.Settings.Default.OFAddSilenceBeginning;
            chkVBR.Checked = Properties.Settings.Default.OFVBR;
            nudQuality.Value = Properties.Settings.Default.OFVBRQuality;

            // A remembered edit-metadata choice comes back as copy-from-list checked, with the
            // first listed file as the album source.
            if (Properties.Settings.Default.OFEditMetadata)
            {
                chkCopyMetadata.Checked = true;
                if (frmMain.Instance.dt.Rows.Count > 0)
                {
                    FFMPEGInfo finfo = (FFMPEGInfo)frmMain.Instance.dt.Rows[0]["videoinfo"];
                    Properties.Settings.Default.AlbumAudioFile = finfo.Filepath;
                }
            }
        }

        /// <summary>
        /// Writes every control value back to Settings, then settles the metadata source flags and
        /// album files from whichever metadata mode is checked.
        /// </summary>
        private void SaveSettings()
        {
            Properties.Settings.Default.OFVolume = cmbVolume.Text;
            Properties.Settings.Default.OFAudioBitrate = cmbAudioBitrate.Text;
            Properties.Settings.Default.OFAudioChannels = cmbAudioChannels.Text;
            Properties.Settings.Default.OFSampleRate = cmbSampleRate.Text;
            Properties.Settings.Default.OFTwoPass = chkTwoPass.Checked;
            Properties.Settings.Default.OF1stPassParameters = txtFFMpeg1stPass.Text;
            Properties.Settings.Default.OF2ndPassParameters = txtFFMpeg2ndPass.Text;
            Properties.Settings.Default.OFAdditionalParameters = txtFFMpegAddParameters.Text;
            Properties.Settings.Default.OFAudioNormalize = chkNormalize.Checked;
            Properties.Settings.Default.OFMute = chkMute.Checked;
            Properties.Settings.Default.CopyMetadataFromAudio = chkCopyMetadata.Checked;
            // Stored 1-based, as the control shows it.
            Properties.Settings.Default.CopyMetadataFromAudioIndex = (int)nudMetadata.Value;
            Properties.Settings.Default.FadeIn = chkFadeIn.Checked;
            Properties.Settings.Default.FadeInSecondsVal = nudFadeIn.Value;
            Properties.Settings.Default.FadeOut = chkFadeOut.Checked;
            Properties.Settings.Default.FadeOutSecondsVal = nudFadeOut.Value;
            Properties.Settings.Default.OFCrossFade = chkCrossFade.Checked;
            Properties.Settings.Default.OFCrossFadeSecondsVal = nudCrossFade.Value;
            Properties.Settings.Default.OFCrossFadeFirstLastFade = chkCrossFadeFadeFirstLast.Checked;
            Properties.Settings.Default.OFMixAudio = chkMixAudio.Checked;
            Properties.Settings.Default.OFMixAudioFIle = txtMixAudioFile.Text;
            Properties.Settings.Default.OFMixVolume = cmbMixVolume.Text;
            Properties.Settings.Default.OFAudioEffectsArgs = txtAudioEffects.Text;
            Properties.Settings.Default.OFAudioEffects = chkAudioEffects.Checked;
            Properties.Settings.Default.OFQuickJoin = chkQuickJoin.Checked;
            Properties.Settings.Default.CopyMetadataFromAudioFile = chkCopyMetadataAudioFile.Checked;
            Properties.Settings.Default.CopyMetadataAudioFile = txtMetadataAudioFile.Text;
            Properties.Settings.Default.OFEditMetadata = chkMetadataEdit.Checked;
            Properties.Settings.Default.OFAddSilence = chkAddSilence.Checked;
            Properties.Settings.Default.OFAddSilenceSeconds = nudAddSilence.Value;
            Properties.Settings.Default.OFAddSilenceBeginning = chkAddSilenceBegin.Checked;
            Properties.Settings.Default.OFVBR = chkVBR.Checked;
            Properties.Settings.Default.OFVBRQuality = (int)nudQuality.Value;

            // Copy from a file in the main list: that file becomes AlbumAudioFile and album art
            // comes from the input. The three mode flags are set so only CopyMetadataFromAudio is
            // true.
            if (chkCopyMetadata.Checked)
            {
                FFMPEGInfo finfo = null;
                try
                {
                    // nudMetadata is 1-based. An index outside the main list falls back to the
                    // first file; with no files loaded, the earlier value stays.
                    finfo = (FFMPEGInfo)frmMain.Instance.dt.Rows[(int)nudMetadata.Value - 1]["videoinfo"];
                }
                catch
                {
                    finfo = frmMain.Instance.dt.Rows.Count > 0 ? (FFMPEGInfo)frmMain.Instance.dt.Rows[0]["videoinfo"] : null;
                }

                // Example: a value of 3 reads Rows[2]; with only two files loaded the lookup falls
                // back to Rows[0].
                Properties.Settings.Default.AlbumAudioFile = finfo?.Filepath ?? Properties.Settings.Default.AlbumAudioFile;
                Properties.Settings.Default.AlbumArtImageFile = FFMpegAlbumArtHelper.SameAsInputFile;
                Properties.Settings.Default.CopyMetadataFromAudio = true;
                Properties.Settings.Default.CopyMetadataFromAudioFile = false;
                Properties.Settings.Default.OFEditMetadata = false;
            }
            else
            {
                // Copy from a chosen file: the path typed or browsed becomes the album source, and
                // only CopyMetadataFromAudioFile is left true.
                if (chkCopyMetadataAudioFile.Checked)
                {
                    Properties.Settings.Default.AlbumAudioFile = txtMetadataAudioFile.Text;
                    Properties.Settings.Default.AlbumArtImageFile = FFMpegAlbumArtHelper.SameAsInputFile;
                    Properties.Settings.Default.CopyMetadataFromAudio = false;
                    Properties.Settings.Default.CopyMetadataFromAudioFile = true;
                    Properties.Settings.Default.OFEditMetadata = false;
                }
                else if (chkMetadataEdit.Checked)
                {

                    // Edited metadata counts only when the metadata dialog left a table; otherwise
                    // the flags stay as they were written above.
                    if (frmMetadata.dtMetadata != null)
                    {
                        FFMPEGInfo finfo = null;
                        try
                        {
                            finfo = (FFMPEGInfo)frmMain.Instance.dt.Rows[(int)nudMetadata.Value - 1]["videoinfo"];
                        }
                        catch
                        {
                            finfo = frmMain.Instance.dt.Rows.Count > 0 ? (FFMPEGInfo)frmMain.Instance.dt.Rows[0]["videoinfo"] : null;
                        }
                        Properties.Settings.Default.AlbumAudioFile = finfo?.Filepath ?? Properties.Settings.Default.AlbumAudioFile;

                        // A chosen image is kept only when it is set and still exists; otherwise
                        // art comes from the input.
                        if(Properties.Settings.Default.AlbumArtImageFile == string.Empty ||!File.Exists(Properties.Settings.Default.AlbumArtImageFile))
                        {
                            Properties.Settings.Default.AlbumArtImageFile = FFMpegAlbumArtHelper.SameAsInputFile;
                        }


                        Properties.Settings.Default.CopyMetadataFromAudio = false;
                        Properties.Settings.Default.CopyMetadataFromAudioFile = false;
                        Properties.Settings.Default.OFEditMetadata = true;
                    
                    }
                }
            }

        }

        /// <summary>
        /// Copies the controls into the batch result made by btnOK2_Click. keepAlbumArt and
        /// albumArtImageFile come from Settings, and dtMetadata is the shared table left by the
        /// metadata dialog.
        /// </summary>
        private void SaveOutputFormatResult()
        {
            OutputFormatResult.audioVolume = cmbVolume.Text;
            OutputFormatResult.audioBitRate = cmbAudioBitrate.Text;
            OutputFormatResult.audioChannels = cmbAudioChannels.Text;
            OutputFormatResult.audioSampleRate = cmbSampleRate.Text;
            OutputFormatResult.videoTwoPass = chkTwoPass.Checked;
            OutputFormatResult.firstPassArgs = txtFFMpeg1stPass.Text;
            OutputFormatResult.secondPassArgs = txtFFMpeg2ndPass.Text;
            OutputFormatResult.additionalArgs = txtFFMpegAddParameters.Text;
            OutputFormatResult.audioNormalize = chkNormalize.Checked;
            OutputFormatResult.audioMute = chkMute.Checked;
            OutputFormatResult.copyMetadata = chkCopyMetadata.Checked;
            OutputFormatResult.copyAudioIndex = (int)nudMetadata.Value;
            OutputFormatResult.fadeIn = chkFadeIn.Checked;
            OutputFormatResult.fadeInSeconds = nudFadeIn.Value;
            OutputFormatResult.fadeOut = chkFadeOut.Checked;
            OutputFormatResult.fadeOutSeconds = nudFadeOut.Value;
            OutputFormatResult.crossFade = chkCrossFade.Checked;
            OutputFormatResult.crossFadeSeconds = nudCrossFade.Value;
            OutputFormatResult.crossFadeFirstLastFade = chkCrossFadeFadeFirstLast.Checked;
            OutputFormatResult.mixAudio = chkMixAudio.Checked;
            OutputFormatResult.mixAudioFile = txtMixAudioFile.Text;
            OutputFormatResult.mixVolume = cmbMixVolume.Text;
            OutputFormatResult.effectsArgs = txtAudioEffects.Text;
            OutputFormatResult.quickJoin = chkQuickJoin.Checked;
            OutputFormatResult.keepAlbumArt = Properties.Settings.Default.KeepAlbumArt;
            OutputFormatResult.albumArtImageFile = Properties.Settings.Default.AlbumArtImageFile;
            OutputFormatResult.copyMetadataFromAudioFile = chkCopyMetadataAudioFile.Checked;
            OutputFormatResult.copyMetadataAudioFile = txtMetadataAudioFile.Text;
            OutputFormatResult.editMetadata = chkMetadataEdit.Checked;
            OutputFormatResult.addSilence = chkAddSilence.Checked;
            OutputFormatResult.addSilenceSeconds = nudAddSilence.Value;
            OutputFormatResult.addSilenceBeginning = chkAddSilenceBegin.Checked;
            OutputFormatResult.VBR = chkVBR.Checked;
            OutputFormatResult.VBRQuality = (int)nudQuality.Value;
            OutputFormatResult.dtMetadata = frmMetadata.dtMetadata;
        }

        /// <summary>
        /// Restores the controls from the batch result. Load calls it with updating set, so
        /// checkbox handlers do not open dialogs.
        /// </summary>
        private void LoadOutputFormatResult()
        {
            cmbVolume.Text = OutputFormatResult.audioVolume;
            cmbAudioBitrate.Text = OutputFormatResult.audioBitRate;
            cmbAudioChannels.Text = OutputFormatResult.audioChannels;
            cmbSampleRate.Text = OutputFormatResult.audioSampleRate;
            chkTwoPass.Checked = OutputFormatResult.videoTwoPass;
            txtFFMpeg1stPass.Text = OutputFormatResult.firstPassArgs;
            txtFFMpeg2ndPass.Text = OutputFormatResult.secondPassArgs;
            txtFFMpegAddParameters.Text = OutputFormatResult.additionalArgs;
            chkNormalize.Checked = OutputFormatResult.audioNormalize;
            chkMute.Checked = OutputFormatResult.audioMute;
            chkCopyMetadata.Checked = OutputFormatResult.copyMetadata;
            // Restored before Load lowers nudMetadata.Maximum, which then clamps it.
            nudMetadata.Value = OutputFormatResult.copyAudioIndex;
            chkFadeIn.Checked = OutputFormatResult.fadeIn;
            nudFadeIn.Value = OutputFormatResult.fadeInSeconds;
            chkFadeOut.Checked = OutputFormatResult.fadeOut;
            nudFadeOut.Value = OutputFormatResult.fadeOutSeconds;
            chkCrossFade.Checked = OutputFormatResult.crossFade;
            nudCrossFade.Value = OutputFormatResult.crossFadeSeconds;
            chkCrossFadeFadeFirstLast.Checked = OutputFormatResult.crossFadeFirstLastFade;
            chkMixAudio.Checked = OutputFormatResult.mixAudio;
            txtMixAudioFile.Text = OutputFormatResult.mixAudioFile;
            cmbMixVolume.Text = OutputFormatResult.mixVolume;
            chkQuickJoin.Checked = OutputFormatResult.quickJoin;
            chkCrossFade.Checked=OutputFormatResult.crossFade;
            nudCrossFade.Value=OutputFormatResult.crossFadeSeconds;
            // No separate flag is stored: effects count as on whenever the saved arguments are not
            // empty.
            chkAudioEffects.Checked = OutputFormatResult.effectsArgs != string.Empty;
            txtAudioEffects.Text=OutputFormatResult.effectsArgs;
            // Setting the metadata boxes runs their handlers, which clear frmMetadata.dtMetadata
            // whenever a copy box becomes checked.
            chkCopyMetadataAudioFile.Checked = OutputFormatResult.copyMetadataFromAudioFile;

            txtMetadataAudioFile.Text = OutputFormatResult.copyMetadataAudioFile;
            chkAddSilence.Checked = OutputFormatResult.addSilence;
            nudAddSilence.Value = OutputFormatResult.addSilenceSeconds;
            chkAddSilenceBegin.Checked = OutputFormatResult.addSilenceBeginning;
            chkAddSilenceEnd.Checked = !OutputFormatResult.addSilenceBeginning;
            chkVBR.Checked = OutputFormatResult.VBR;
            nudQuality.Value = OutputFormatResult.VBRQuality;
            chkMetadataEdit.Checked = OutputFormatResult.editMetadata;
            // Restored last, after the checkbox handlers above, so their clearing of the shared
            // table does not discard it.
            frmMetadata.dtMetadata = OutputFormatResult.dtMetadata;
        }

        /// <summary>
        /// Opens the profile editor on the selected profile and, on OK, reloads the lists selecting
        /// the name and category as typed, with apostrophes removed.
        /// </summary>
        private void btnEditProfile_Click(object sender, EventArgs e)
        {
            if (lvProfile.SelectedIndices.Count == 0)
            {
                Module.ShowErrorMsg("Please select a Profile first !");
                return;
            }


            frmProfile f = new frmProfile(selectedCategoryProfiles[lvProfile.SelectedIndices[0]].Name);

            if (f.ShowDialog() == DialogResult.OK)
            {
                LoadProfiles(f.txtProfileName.Text.Trim().Replace("'",""), f.cmbCategory.Text.Trim().Replace("'",""));
            }

        }

        private void btnBrowseMixAudio_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is kept at None before and after, so clicking it never
            // closes this dialog. FileName is cleared so the picker starts empty, and a chosen
            // path only fills the text box.
            btnBrowseMixAudio.DialogResult = DialogResult.None;
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = Module.AudioFilesFilter;
            if (openFileDialog1.ShowDialog(btnBrowseMixAudio) == DialogResult.OK)
            {
                txtMixAudioFile.Text = openFileDialog1.FileName;
            }
            btnBrowseMixAudio.DialogResult = DialogResult.None;
        }

        private void chkMixAudio_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMixAudio.Checked)
            {
            }
        }

        private void nudCrossFade_ValueChanged(object sender, EventArgs e)
        {

        }

        private void chkFadeOut_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void nudFadeOut_ValueChanged(object sender, EventArgs e)
        {

        }

        private void nudCrossFade_ValueChanged_1(object sender, EventArgs e)
        {

        }

        private void FFMpegCopyOnly_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Whenever the Parameters tab is shown, rebuilds its options from the selected profile's
        /// audio codec. Any exception, such as the index lookup with no profile selected, ends in
        /// the empty catch below.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTab == tabPageParameters)
                {

                    // The old controls are disposed, with the fonts they were given (the others
                    // share the panel's), so their handles are freed.
                    for (int i = fplEncoderParameters.Controls.Count - 1; i >= 0; i--)
                    {
                        // The font is read before Dispose so it can still be compared and released
                        // afterwards.
                        Control old = fplEncoderParameters.Controls[i];
                        Font oldFont = old.Font;
                        old.Dispose();
                        if (oldFont != fplEncoderParameters.Font)
                        {
                            oldFont.Dispose();
                        }
                    }
                    // Removes the disposed controls from the panel's collection.
                    fplEncoderParameters.Controls.Clear();

                    XmlDocument doc = new XmlDocument();
                    try
                    {

                        doc.Load(Module.ProfilesFile);
                    }
                    catch
                    {
                        Module.ShowErrorMsg("Error. Could not read valid Profiles File !");
                        return;
                    }

                    // Uses the profile behind the selected row; its ext and ffmpeg_parameters
                    // elements are read next.
                    XmlNode profileNode = doc.SelectSingleNode("//Profile[@name='" + selectedCategoryProfiles[lvProfile.SelectedIndices[0]].Name + "']");


                    string profileExtension = profileNode.SelectSingleNode("ext").InnerText;
                    if (!profileExtension.StartsWith("."))
                    {
                        profileExtension = "." + profileExtension;
                    }

                    string ffmpegParams = profileNode.SelectSingleNode("ffmpeg_parameters").InnerText;

                    // The codec follows "-c:a " or, failing that, "-acodec "; with neither, the
                    // method returns and the tab stays empty. index is then moved past the flag
                    // text.
                    int index = ffmpegParams.IndexOf("-c:a ");

                    if (index == -1)
                    {
                        index = ffmpegParams.IndexOf("-acodec ");

                        if (index == -1)
                        {
                            return;
                        }
                        else
                        {
                            index = index + ("-acodec ").Length;
                        }
                    }
                    else
                    {
                        index = index + ("-c:a ").Length;
                    }

                    if (index >= 5)
                    {
                        string audioCodec = "";
                        // Reads the codec token: leading spaces are skipped, then characters are
                        // taken up to the next space or the end. Example: "-vn -c:a  libmp3lame
                        // -q:a 2" gives "libmp3lame".
                        while (true)
                        {
                            if (index > ffmpegParams.Length - 1)
                                break;

                            if (audioCodec == string.Empty && ffmpegParams[index] == ' ')
                            {
                                index++;

                            }
                            else if (audioCodec != string.Empty && ffmpegParams[index] == ' ')
                            {
                                break;
                            }
                            else
                            {
                                if (ffmpegParams[index] != ' ')
                                {
                                    audioCodec += ffmpegParams[index];
                                    index++;
                                }
                            }
                        }


                        // The lower-cased extension keys saved values, and the codec is kept so
                        // LoadExtendedParameters can rebuild with it.
                        fileExtension = profileExtension.ToLower();
                        selectedCodec = audioCodec;
                        LoadEncoderMuxerParameters(audioCodec, fileExtension);
                    }

                }
            }
            catch
            {

            }
        }

        private void lvProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // A different profile invalidates the old codec, its options and the extension. The
            // panel is rebuilt now only if the Parameters tab is showing, otherwise when that tab
            // is next opened.
            selectedCodec = "";
            fileExtension = "";
            parametersControls.Clear();
            parameters.Clear();
            if (tabControl1.SelectedTab == tabPageParameters)
            {
                try
                {
                    // Called directly with null arguments; the handler reads only the form's
                    // fields.
                    tabControl1_SelectedIndexChanged(null, null);
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Disposes the designer components, then the form and its child controls through the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOutputFormat));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.btnDeleteProfile = new System.Windows.Forms.Button();
            this.btnCancel2 = new System.Windows.Forms.Button();
            this.btnOK2 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.btnNewProfile = new System.Windows.Forms.Button();
            this.btnEditProfile = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblVBRQuality = new System.Windows.Forms.Label();
            this.nudQuality = new System.Windows.Forms.NumericUpDown();
            this.chkVBR = new System.Windows.Forms.CheckBox();
            this.chkTwoPass = new System.Windows.Forms.CheckBox();
            this.chkMute = new System.Windows.Forms.CheckBox();
            this.chkNormalize = new System.Windows.Forms.CheckBox();
            this.cmbVolume = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbAudioChannels = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbSampleRate = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbAudioBitrate = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPageParameters = new System.Windows.Forms.TabPage();
            this.txtParameterDesc = new System.Windows.Forms.RichTextBox();
            this.fplEncoderParameters = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.chkAddSilenceEnd = new System.Windows.Forms.CheckBox();
            this.chkAddSilenceBegin = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudAddSilence = new System.Windows.Forms.NumericUpDown();
            this.chkAddSilence = new System.Windows.Forms.CheckBox();
            this.chkCrossFadeFadeFirstLast = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nudCrossFade = new System.Windows.Forms.NumericUpDown();
            this.chkCrossFade = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.nudFadeOut = new System.Windows.Forms.NumericUpDown();
            this.chkFadeOut = new System.Windows.Forms.CheckBox();
            this.nudFadeIn = new System.Windows.Forms.NumericUpDown();
            this.chkFadeIn = new System.Windows.Forms.CheckBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkMetadataEdit = new System.Windows.Forms.CheckBox();
            this.btnBrowseMetadataAudioFile = new System.Windows.Forms.Button();
            this.chkCopyMetadataAudioFile = new System.Windows.Forms.CheckBox();
            this.txtMetadataAudioFile = new System.Windows.Forms.TextBox();
            this.nudMetadata = new System.Windows.Forms.NumericUpDown();
            this.chkCopyMetadata = new System.Windows.Forms.CheckBox();
            this.btnMetadata = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btnBrowseMixAudio = new System.Windows.Forms.Button();
            this.cmbMixVolume = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.chkMixAudio = new System.Windows.Forms.CheckBox();
            this.txtMixAudioFile = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.txtAudioEffects = new System.Windows.Forms.RichTextBox();
            this.chkAudioEffects = new System.Windows.Forms.CheckBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.label29 = new System.Windows.Forms.Label();
            this.chkQuickJoin = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtFFMpeg2ndPass = new System.Windows.Forms.RichTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtFFMpeg1stPass = new System.Windows.Forms.RichTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtFFMpegAddParameters = new System.Windows.Forms.RichTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lvProfile = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lvCategory = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuality)).BeginInit();
            this.tabPageParameters.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddSilence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCrossFade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFadeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFadeIn)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMetadata)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnDeleteProfile
            // 
            resources.ApplyResources(this.btnDeleteProfile, "btnDeleteProfile");
            this.btnDeleteProfile.Image = global::MP3JoinerExpert.Properties.Resources.delete;
            this.btnDeleteProfile.Name = "btnDeleteProfile";
            this.btnDeleteProfile.UseVisualStyleBackColor = true;
            this.btnDeleteProfile.Click += new System.EventHandler(this.btnDeleteProfile_Click);
            // 
            // btnCancel2
            // 
            resources.ApplyResources(this.btnCancel2, "btnCancel2");
            this.btnCancel2.Image = global::MP3JoinerExpert.Properties.Resources.exit;
            this.btnCancel2.Name = "btnCancel2";
            this.btnCancel2.UseVisualStyleBackColor = true;
            this.btnCancel2.Click += new System.EventHandler(this.btnCancel2_Click);
            // 
            // btnOK2
            // 
            resources.ApplyResources(this.btnOK2, "btnOK2");
            this.btnOK2.Image = global::MP3JoinerExpert.Properties.Resources.check;
            this.btnOK2.Name = "btnOK2";
            this.btnOK2.UseVisualStyleBackColor = true;
            this.btnOK2.Click += new System.EventHandler(this.btnOK2_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.DarkBlue;
            this.label12.Name = "label12";
            // 
            // btnNewProfile
            // 
            resources.ApplyResources(this.btnNewProfile, "btnNewProfile");
            this.btnNewProfile.Image = global::MP3JoinerExpert.Properties.Resources.document_new;
            this.btnNewProfile.Name = "btnNewProfile";
            this.btnNewProfile.UseVisualStyleBackColor = true;
            this.btnNewProfile.Click += new System.EventHandler(this.btnNewProfile_Click);
            // 
            // btnEditProfile
            // 
            resources.ApplyResources(this.btnEditProfile, "btnEditProfile");
            this.btnEditProfile.Image = global::MP3JoinerExpert.Properties.Resources.edit;
            this.btnEditProfile.Name = "btnEditProfile";
            this.btnEditProfile.UseVisualStyleBackColor = true;
            this.btnEditProfile.Click += new System.EventHandler(this.btnEditProfile_Click);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPageParameters);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lblVBRQuality);
            this.tabPage2.Controls.Add(this.nudQuality);
            this.tabPage2.Controls.Add(this.chkVBR);
            this.tabPage2.Controls.Add(this.chkTwoPass);
            this.tabPage2.Controls.Add(this.chkMute);
            this.tabPage2.Controls.Add(this.chkNormalize);
            this.tabPage2.Controls.Add(this.cmbVolume);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.cmbAudioChannels);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.cmbSampleRate);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.cmbAudioBitrate);
            this.tabPage2.Controls.Add(this.label5);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lblVBRQuality
            // 
            resources.ApplyResources(this.lblVBRQuality, "lblVBRQuality");
            this.lblVBRQuality.BackColor = System.Drawing.Color.Transparent;
            this.lblVBRQuality.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblVBRQuality.Name = "lblVBRQuality";
            // 
            // nudQuality
            // 
            resources.ApplyResources(this.nudQuality, "nudQuality");
            this.nudQuality.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudQuality.Name = "nudQuality";
            // 
            // chkVBR
            // 
            resources.ApplyResources(this.chkVBR, "chkVBR");
            this.chkVBR.BackColor = System.Drawing.Color.Transparent;
            this.chkVBR.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkVBR.Name = "chkVBR";
            this.chkVBR.UseVisualStyleBackColor = false;
            // 
            // chkTwoPass
            // 
            resources.ApplyResources(this.chkTwoPass, "chkTwoPass");
            this.chkTwoPass.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkTwoPass.Name = "chkTwoPass";
            this.chkTwoPass.UseVisualStyleBackColor = true;
            // 
            // chkMute
            // 
            resources.ApplyResources(this.chkMute, "chkMute");
            this.chkMute.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkMute.Name = "chkMute";
            this.chkMute.UseVisualStyleBackColor = true;
            // 
            // chkNormalize
            // 
            resources.ApplyResources(this.chkNormalize, "chkNormalize");
            this.chkNormalize.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkNormalize.Name = "chkNormalize";
            this.chkNormalize.UseVisualStyleBackColor = true;
            // 
            // cmbVolume
            // 
            this.cmbVolume.FormattingEnabled = true;
            resources.ApplyResources(this.cmbVolume, "cmbVolume");
            this.cmbVolume.Name = "cmbVolume";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.DarkBlue;
            this.label8.Name = "label8";
            // 
            // cmbAudioChannels
            // 
            this.cmbAudioChannels.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAudioChannels, "cmbAudioChannels");
            this.cmbAudioChannels.Name = "cmbAudioChannels";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.DarkBlue;
            this.label7.Name = "label7";
            // 
            // cmbSampleRate
            // 
            this.cmbSampleRate.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSampleRate, "cmbSampleRate");
            this.cmbSampleRate.Name = "cmbSampleRate";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.DarkBlue;
            this.label6.Name = "label6";
            // 
            // cmbAudioBitrate
            // 
            this.cmbAudioBitrate.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAudioBitrate, "cmbAudioBitrate");
            this.cmbAudioBitrate.Name = "cmbAudioBitrate";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.DarkBlue;
            this.label5.Name = "label5";
            // 
            // tabPageParameters
            // 
            this.tabPageParameters.Controls.Add(this.txtParameterDesc);
            this.tabPageParameters.Controls.Add(this.fplEncoderParameters);
            resources.ApplyResources(this.tabPageParameters, "tabPageParameters");
            this.tabPageParameters.Name = "tabPageParameters";
            this.tabPageParameters.UseVisualStyleBackColor = true;
            // 
            // txtParameterDesc
            // 
            this.txtParameterDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.txtParameterDesc, "txtParameterDesc");
            this.txtParameterDesc.Name = "txtParameterDesc";
            this.txtParameterDesc.ReadOnly = true;
            // 
            // fplEncoderParameters
            // 
            resources.ApplyResources(this.fplEncoderParameters, "fplEncoderParameters");
            this.fplEncoderParameters.Name = "fplEncoderParameters";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.chkAddSilenceEnd);
            this.tabPage4.Controls.Add(this.chkAddSilenceBegin);
            this.tabPage4.Controls.Add(this.label2);
            this.tabPage4.Controls.Add(this.nudAddSilence);
            this.tabPage4.Controls.Add(this.chkAddSilence);
            this.tabPage4.Controls.Add(this.chkCrossFadeFadeFirstLast);
            this.tabPage4.Controls.Add(this.label1);
            this.tabPage4.Controls.Add(this.nudCrossFade);
            this.tabPage4.Controls.Add(this.chkCrossFade);
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Controls.Add(this.nudFadeOut);
            this.tabPage4.Controls.Add(this.chkFadeOut);
            this.tabPage4.Controls.Add(this.nudFadeIn);
            this.tabPage4.Controls.Add(this.chkFadeIn);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // chkAddSilenceEnd
            // 
            resources.ApplyResources(this.chkAddSilenceEnd, "chkAddSilenceEnd");
            this.chkAddSilenceEnd.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkAddSilenceEnd.Name = "chkAddSilenceEnd";
            this.chkAddSilenceEnd.UseVisualStyleBackColor = true;
            this.chkAddSilenceEnd.CheckedChanged += new System.EventHandler(this.chkAddSilenceEnd_CheckedChanged);
            // 
            // chkAddSilenceBegin
            // 
            resources.ApplyResources(this.chkAddSilenceBegin, "chkAddSilenceBegin");
            this.chkAddSilenceBegin.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkAddSilenceBegin.Name = "chkAddSilenceBegin";
            this.chkAddSilenceBegin.UseVisualStyleBackColor = true;
            this.chkAddSilenceBegin.CheckedChanged += new System.EventHandler(this.chkAddSilenceBegin_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.DarkBlue;
            this.label2.Name = "label2";
            // 
            // nudAddSilence
            // 
            this.nudAddSilence.DecimalPlaces = 1;
            this.nudAddSilence.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudAddSilence, "nudAddSilence");
            this.nudAddSilence.Maximum = new decimal(new int[] {
            -1981284352,
            -1966660860,
            0,
            0});
            this.nudAddSilence.Name = "nudAddSilence";
            // 
            // chkAddSilence
            // 
            resources.ApplyResources(this.chkAddSilence, "chkAddSilence");
            this.chkAddSilence.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkAddSilence.Name = "chkAddSilence";
            this.chkAddSilence.UseVisualStyleBackColor = true;
            // 
            // chkCrossFadeFadeFirstLast
            // 
            resources.ApplyResources(this.chkCrossFadeFadeFirstLast, "chkCrossFadeFadeFirstLast");
            this.chkCrossFadeFadeFirstLast.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkCrossFadeFadeFirstLast.Name = "chkCrossFadeFadeFirstLast";
            this.chkCrossFadeFadeFirstLast.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.DarkBlue;
            this.label1.Name = "label1";
            // 
            // nudCrossFade
            // 
            this.nudCrossFade.DecimalPlaces = 1;
            this.nudCrossFade.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudCrossFade, "nudCrossFade");
            this.nudCrossFade.Maximum = new decimal(new int[] {
            -1981284352,
            -1966660860,
            0,
            0});
            this.nudCrossFade.Name = "nudCrossFade";
            // 
            // chkCrossFade
            // 
            resources.ApplyResources(this.chkCrossFade, "chkCrossFade");
            this.chkCrossFade.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkCrossFade.Name = "chkCrossFade";
            this.chkCrossFade.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.DarkBlue;
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.DarkBlue;
            this.label13.Name = "label13";
            // 
            // nudFadeOut
            // 
            this.nudFadeOut.DecimalPlaces = 1;
            this.nudFadeOut.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudFadeOut, "nudFadeOut");
            this.nudFadeOut.Maximum = new decimal(new int[] {
            -1981284352,
            -1966660860,
            0,
            0});
            this.nudFadeOut.Name = "nudFadeOut";
            // 
            // chkFadeOut
            // 
            resources.ApplyResources(this.chkFadeOut, "chkFadeOut");
            this.chkFadeOut.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkFadeOut.Name = "chkFadeOut";
            this.chkFadeOut.UseVisualStyleBackColor = true;
            // 
            // nudFadeIn
            // 
            this.nudFadeIn.DecimalPlaces = 1;
            this.nudFadeIn.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudFadeIn, "nudFadeIn");
            this.nudFadeIn.Maximum = new decimal(new int[] {
            -1981284352,
            -1966660860,
            0,
            0});
            this.nudFadeIn.Name = "nudFadeIn";
            // 
            // chkFadeIn
            // 
            resources.ApplyResources(this.chkFadeIn, "chkFadeIn");
            this.chkFadeIn.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkFadeIn.Name = "chkFadeIn";
            this.chkFadeIn.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkMetadataEdit);
            this.tabPage1.Controls.Add(this.btnBrowseMetadataAudioFile);
            this.tabPage1.Controls.Add(this.chkCopyMetadataAudioFile);
            this.tabPage1.Controls.Add(this.txtMetadataAudioFile);
            this.tabPage1.Controls.Add(this.nudMetadata);
            this.tabPage1.Controls.Add(this.chkCopyMetadata);
            this.tabPage1.Controls.Add(this.btnMetadata);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chkMetadataEdit
            // 
            resources.ApplyResources(this.chkMetadataEdit, "chkMetadataEdit");
            this.chkMetadataEdit.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkMetadataEdit.Name = "chkMetadataEdit";
            this.chkMetadataEdit.UseVisualStyleBackColor = true;
            this.chkMetadataEdit.CheckedChanged += new System.EventHandler(this.chkMetadataEdit_CheckedChanged);
            // 
            // btnBrowseMetadataAudioFile
            // 
            resources.ApplyResources(this.btnBrowseMetadataAudioFile, "btnBrowseMetadataAudioFile");
            this.btnBrowseMetadataAudioFile.Name = "btnBrowseMetadataAudioFile";
            this.btnBrowseMetadataAudioFile.UseVisualStyleBackColor = true;
            this.btnBrowseMetadataAudioFile.Click += new System.EventHandler(this.btnBrowseMetadataAudioFile_Click);
            // 
            // chkCopyMetadataAudioFile
            // 
            resources.ApplyResources(this.chkCopyMetadataAudioFile, "chkCopyMetadataAudioFile");
            this.chkCopyMetadataAudioFile.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkCopyMetadataAudioFile.Name = "chkCopyMetadataAudioFile";
            this.chkCopyMetadataAudioFile.UseVisualStyleBackColor = true;
            this.chkCopyMetadataAudioFile.CheckedChanged += new System.EventHandler(this.chkCopyMetadataAudioFile_CheckedChanged);
            // 
            // txtMetadataAudioFile
            // 
            resources.ApplyResources(this.txtMetadataAudioFile, "txtMetadataAudioFile");
            this.txtMetadataAudioFile.Name = "txtMetadataAudioFile";
            // 
            // nudMetadata
            // 
            resources.ApplyResources(this.nudMetadata, "nudMetadata");
            this.nudMetadata.Maximum = new decimal(new int[] {
            -1981284352,
            -1966660860,
            0,
            0});
            this.nudMetadata.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMetadata.Name = "nudMetadata";
            this.nudMetadata.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkCopyMetadata
            // 
            resources.ApplyResources(this.chkCopyMetadata, "chkCopyMetadata");
            this.chkCopyMetadata.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkCopyMetadata.Name = "chkCopyMetadata";
            this.chkCopyMetadata.UseVisualStyleBackColor = true;
            this.chkCopyMetadata.CheckedChanged += new System.EventHandler(this.chkCopyMetadata_CheckedChanged);
            // 
            // btnMetadata
            // 
            resources.ApplyResources(this.btnMetadata, "btnMetadata");
            this.btnMetadata.Name = "btnMetadata";
            this.btnMetadata.UseVisualStyleBackColor = true;
            this.btnMetadata.Click += new System.EventHandler(this.btnMetadata_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.btnBrowseMixAudio);
            this.tabPage5.Controls.Add(this.cmbMixVolume);
            this.tabPage5.Controls.Add(this.label16);
            this.tabPage5.Controls.Add(this.chkMixAudio);
            this.tabPage5.Controls.Add(this.txtMixAudioFile);
            this.tabPage5.Controls.Add(this.label15);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // btnBrowseMixAudio
            // 
            resources.ApplyResources(this.btnBrowseMixAudio, "btnBrowseMixAudio");
            this.btnBrowseMixAudio.Name = "btnBrowseMixAudio";
            this.btnBrowseMixAudio.UseVisualStyleBackColor = true;
            this.btnBrowseMixAudio.Click += new System.EventHandler(this.btnBrowseMixAudio_Click);
            // 
            // cmbMixVolume
            // 
            this.cmbMixVolume.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMixVolume, "cmbMixVolume");
            this.cmbMixVolume.Name = "cmbMixVolume";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.DarkBlue;
            this.label16.Name = "label16";
            // 
            // chkMixAudio
            // 
            resources.ApplyResources(this.chkMixAudio, "chkMixAudio");
            this.chkMixAudio.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkMixAudio.Name = "chkMixAudio";
            this.chkMixAudio.UseVisualStyleBackColor = true;
            this.chkMixAudio.CheckedChanged += new System.EventHandler(this.chkMixAudio_CheckedChanged);
            // 
            // txtMixAudioFile
            // 
            resources.ApplyResources(this.txtMixAudioFile, "txtMixAudioFile");
            this.txtMixAudioFile.Name = "txtMixAudioFile";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.DarkBlue;
            this.label15.Name = "label15";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.txtAudioEffects);
            this.tabPage6.Controls.Add(this.chkAudioEffects);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // txtAudioEffects
            // 
            resources.ApplyResources(this.txtAudioEffects, "txtAudioEffects");
            this.txtAudioEffects.Name = "txtAudioEffects";
            // 
            // chkAudioEffects
            // 
            resources.ApplyResources(this.chkAudioEffects, "chkAudioEffects");
            this.chkAudioEffects.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkAudioEffects.Name = "chkAudioEffects";
            this.chkAudioEffects.UseVisualStyleBackColor = true;
            this.chkAudioEffects.CheckedChanged += new System.EventHandler(this.chkAudioEffects_CheckedChanged);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.label29);
            this.tabPage8.Controls.Add(this.chkQuickJoin);
            resources.ApplyResources(this.tabPage8, "tabPage8");
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // chkQuickJoin
            // 
            resources.ApplyResources(this.chkQuickJoin, "chkQuickJoin");
            this.chkQuickJoin.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkQuickJoin.Name = "chkQuickJoin";
            this.chkQuickJoin.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.txtFFMpeg2ndPass);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.txtFFMpeg1stPass);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.txtFFMpegAddParameters);
            this.tabPage3.Controls.Add(this.label9);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // txtFFMpeg2ndPass
            // 
            resources.ApplyResources(this.txtFFMpeg2ndPass, "txtFFMpeg2ndPass");
            this.txtFFMpeg2ndPass.Name = "txtFFMpeg2ndPass";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.DarkBlue;
            this.label11.Name = "label11";
            // 
            // txtFFMpeg1stPass
            // 
            resources.ApplyResources(this.txtFFMpeg1stPass, "txtFFMpeg1stPass");
            this.txtFFMpeg1stPass.Name = "txtFFMpeg1stPass";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.DarkBlue;
            this.label10.Name = "label10";
            // 
            // txtFFMpegAddParameters
            // 
            resources.ApplyResources(this.txtFFMpegAddParameters, "txtFFMpegAddParameters");
            this.txtFFMpegAddParameters.Name = "txtFFMpegAddParameters";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.DarkBlue;
            this.label9.Name = "label9";
            // 
            // lvProfile
            // 
            resources.ApplyResources(this.lvProfile, "lvProfile");
            this.lvProfile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lvProfile.FullRowSelect = true;
            this.lvProfile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvProfile.HideSelection = false;
            this.lvProfile.MultiSelect = false;
            this.lvProfile.Name = "lvProfile";
            this.lvProfile.ShowGroups = false;
            this.lvProfile.UseCompatibleStateImageBehavior = false;
            this.lvProfile.View = System.Windows.Forms.View.Details;
            this.lvProfile.SelectedIndexChanged += new System.EventHandler(this.lvProfile_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // lvCategory
            // 
            resources.ApplyResources(this.lvCategory, "lvCategory");
            this.lvCategory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvCategory.FullRowSelect = true;
            this.lvCategory.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvCategory.HideSelection = false;
            this.lvCategory.MultiSelect = false;
            this.lvCategory.Name = "lvCategory";
            this.lvCategory.ShowGroups = false;
            this.lvCategory.UseCompatibleStateImageBehavior = false;
            this.lvCategory.View = System.Windows.Forms.View.Details;
            this.lvCategory.SelectedIndexChanged += new System.EventHandler(this.lvCategory_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // frmOutputFormat
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnDeleteProfile);
            this.Controls.Add(this.btnCancel2);
            this.Controls.Add(this.btnOK2);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnNewProfile);
            this.Controls.Add(this.btnEditProfile);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lvProfile);
            this.Controls.Add(this.lvCategory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmOutputFormat";
            this.Load += new System.EventHandler(this.frmOutputFormat_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuality)).EndInit();
            this.tabPageParameters.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddSilence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCrossFade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFadeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFadeIn)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMetadata)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Picking a file switches the metadata source to that file. The second assignment wins
        /// whatever the first one triggers, because checking chkCopyMetadataAudioFile unchecks the
        /// other two boxes through its handler.
        /// </summary>
        private void btnBrowseMetadataAudioFile_Click(object sender, EventArgs e)
        {
            btnBrowseMetadataAudioFile.DialogResult = DialogResult.None;
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = Module.AudioFilesFilter;
            if (openFileDialog1.ShowDialog(btnBrowseMetadataAudioFile) == DialogResult.OK)
            {
                txtMetadataAudioFile.Text = openFileDialog1.FileName;
                chkCopyMetadata.Checked = false;
                chkCopyMetadataAudioFile.Checked = true;
            }
            btnBrowseMetadataAudioFile.DialogResult = DialogResult.None;

        }

        /// <summary>
        /// Checking the box opens the effect editor on the first listed file and stores its
        /// arguments on OK; cancelling keeps the box checked with the earlier text. Unchecking
        /// clears the arguments, which LoadOutputFormatResult reads as effects off.
        /// </summary>
        private void chkAudioEffects_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while controls are restored, so loading a checked value does not open the
            // editor.
            if (updating)
                return;

            if (chkAudioEffects.Checked)
            {
                // The effect dialog previews the first file in the main list; with no files loaded
                // it has nothing to preview.
                FFMPEGInfo finfo = frmMain.Instance.dt.Rows.Count > 0 ? (FFMPEGInfo)frmMain.Instance.dt.Rows[0]["videoinfo"] : null;
                // The editor opens with its FadeIn type.
                frmEffect f=new frmEffect(frmEffect.EffectType.FadeIn,finfo?.Filepath ?? "");
                if (f.ShowDialog() == DialogResult.OK)
                {
                    txtAudioEffects.Text = f.TotalArgs;
                }
            }
            else
            {
                txtAudioEffects.Text = "";
            }
        }

        /// <summary>
        /// Prepares the album settings for the metadata dialog, shows it, then sets the metadata
        /// mode from its result: OK means edited metadata, any other result means copy from the
        /// list.
        /// </summary>
        private void btnMetadata_Click(object sender, EventArgs e)
        {
            try
            {
                // Set so the checkbox changes at the end do not re-enter this method through
                // chkMetadataEdit_CheckedChanged.
                updating = true;

                // With no edited table yet, the album source in Settings is set from the current
                // metadata choice before the dialog opens.
                if (frmMetadata.dtMetadata == null)
                {
                    // A same-as-input image left from earlier is forgotten.
                    Properties.Settings.Default.SameAsInputAlbumArtImageFile = string.Empty;
                    if (chkCopyMetadata.Checked || chkMetadataEdit.Checked)
                    {
                        FFMPEGInfo finfo=null;
                        try
                        {
                            // nudMetadata is 1-based. An index outside the main list falls back to
                            // the first file; with no files loaded, the earlier value stays.
                            finfo = (FFMPEGInfo)frmMain.Instance.dt.Rows[(int)nudMetadata.Value - 1]["videoinfo"];
                        }
                        catch
                        {
                            finfo = frmMain.Instance.dt.Rows.Count > 0 ? (FFMPEGInfo)frmMain.Instance.dt.Rows[0]["videoinfo"] : null;
                        }
                        Properties.Settings.Default.AlbumAudioFile = finfo?.Filepath ?? Properties.Settings.Default.AlbumAudioFile;
                        Properties.Settings.Default.AlbumArtImageFile = FFMpegAlbumArtHelper.SameAsInputFile;
                        Properties.Settings.Default.CopyMetadataFromAudio = true;
                        Properties.Settings.Default.CopyMetadataFromAudioFile = false;
                    }
                    else
                    {
                        if (chkCopyMetadataAudioFile.Checked)
                        {
                            Properties.Settings.Default.AlbumAudioFile = txtMetadataAudioFile.Text;
                            Properties.Settings.Default.AlbumArtImageFile = FFMpegAlbumArtHelper.SameAsInputFile;
                            Properties.Settings.Default.CopyMetadataFromAudio = false;
                            Properties.Settings.Default.CopyMetadataFromAudioFile = true;
                        }
 
                    }
                }
                else
                {
                    // A batch dialog opened without a result keeps what the metadata dialog left
                    // in Settings.
                    if (batchmode && OutputFormatResult != null)
                    {
                        // With a table already edited in batch mode, the album files come from the
                        // batch result.
                        Properties.Settings.Default.AlbumArtImageFile = OutputFormatResult.albumArtImageFile;
                        Properties.Settings.Default.AlbumAudioFile = OutputFormatResult.copyMetadataAudioFile;
                    }
                    
                }


                frmMetadata f = new frmMetadata();
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    // chkMetadataEdit is checked first; with it on, unchecking the other two does
                    // not make their handlers check them again, and the edited table is kept.
                    chkMetadataEdit.Checked = true;
                    chkCopyMetadata.Checked = false;
                    chkCopyMetadataAudioFile.Checked = false;
                }
                else
                {
                    // Checking chkCopyMetadata runs its handler, which clears the shared edited
                    // table, so cancelling drops earlier edits.
                    chkCopyMetadata.Checked = true;
                    chkCopyMetadataAudioFile.Checked = false;
                    chkMetadataEdit.Checked = false;
                }
            }
            finally
            {
                updating = false;
            }
        }
        /// <summary>
        /// The copy-from-file and copy-from-list boxes act like radio buttons: checking this one
        /// unchecks the other two and drops any edited table, and unchecking it while both others
        /// are off checks it again.
        /// </summary>
        private void chkCopyMetadataAudioFile_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCopyMetadataAudioFile.Checked)
            {
                chkCopyMetadata.Checked = false;
                chkMetadataEdit.Checked = false;
                frmMetadata.dtMetadata = null;
            }
            else if (!chkCopyMetadata.Checked && !chkMetadataEdit.Checked)
            {
                chkCopyMetadataAudioFile.Checked = true;
            }
        }

        /// <summary>
        /// Same rules as the handler above, for copying from a file in the main list.
        /// </summary>
        private void chkCopyMetadata_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCopyMetadata.Checked)
            {
                chkCopyMetadataAudioFile.Checked = false;
                chkMetadataEdit.Checked = false;
                frmMetadata.dtMetadata = null;
            }
            else if (!chkCopyMetadataAudioFile.Checked && !chkMetadataEdit.Checked)
            {
                chkCopyMetadata.Checked = true;
            }
        }

        /// <summary>
        /// Begin and End act as a pair with exactly one checked: checking one unchecks the other,
        /// and unchecking one while the other is off checks it again. Example: clicking a checked
        /// Begin leaves Begin checked.
        /// </summary>
        private void chkAddSilenceBegin_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAddSilenceBegin.Checked)
            {
                chkAddSilenceEnd.Checked = false;

            }
            else if (!chkAddSilenceEnd.Checked)
            {
                chkAddSilenceBegin.Checked = true;
            }
        }

        /// <summary>
        /// Mirror of the Begin handler.
        /// </summary>
        private void chkAddSilenceEnd_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAddSilenceEnd.Checked)
            {
                chkAddSilenceBegin.Checked = false;
            }
            else if (!chkAddSilenceBegin.Checked)
            {
                chkAddSilenceEnd.Checked = true;
            }
        }

        /// <summary>
        /// A user check opens the metadata dialog; if that dialog is cancelled, btnMetadata_Click
        /// unchecks this box again. Unchecking does nothing here.
        /// </summary>
        private void chkMetadataEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMetadataEdit.Checked)
            {
                if (!updating)
                {
                    btnMetadata_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Rebuilds the Parameters panel for codecNames, which is comma-separated, and FileExt,
        /// lower-case with its dot. Each option becomes a control in parametersControls with a
        /// matching EncoderMuxerParameter in parameters; then inputs are aligned, their starting
        /// state is snapshotted into Tag, and saved values are applied.
        /// </summary>
        private void LoadEncoderMuxerParameters(string codecNames, string FileExt)
        {
            fplEncoderParameters.Controls.Clear();
            // The two lists are cleared together because every later step pairs them by index.
            parametersControls.Clear();
            parameters.Clear();
            string line = codecNames;
            // Example: "aac,libfdk_aac" gives two names; empty pieces are dropped.
            string[] codecs = line.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            // The extension element for FileExt in output-format.xml. Its label attribute holds
            // further section prefixes separated by "|"; with no such element there are none.
            XmlNode extNode = doc.SelectSingleNode("//extension[@name='" + FileExt.ToLower() + "']");

            string encLib="";

            if (extNode != null)
            {
                encLib = extNode.Attributes.GetNamedItem("label").Value;
            }

            string[] encLibs = encLib.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

            // Set before any control is built, so the nested LoadExtendedParameters call at the
            // end does not build the panel again.
            parametersDefined = true;

            // Every built control uses label1's font size.
            float fontSize = label1.Font.Size;

            List<Label> descriptionLabels = new List<Label>();

            List<Label> nameLabels = new List<Label>();

            codecNames = codecNames.ToLower();

            int comboWidth = 285;

            // ffmpeg helps parameters
            for (int i = 0; i < helpLines.Count; i++)
            {
                // A help line that starts with any codec name or extension prefix, ignoring case,
                // begins a section; all other lines here are skipped.
                string paramLine = helpLines[i];

                bool found=false;


                for (int j = 0; j < codecs.Length; j++)
                {
                    if (paramLine.ToLower().StartsWith(codecs[j].ToLower()))
                    {
                        found = true;
                        break;
                    }
                }

                for (int j = 0; j < encLibs.Length; j++)
                {
                    if (paramLine.ToLower().StartsWith(encLibs[j].ToLower()))
                    {
                        found = true;
                        break;
                    }
                }


                if (found)
                {
                    // Each section opens with a separator line, then a title chosen by whether the
                    // section's first line mentions encoder, muxer or neither.
                    NiceLine nl = new NiceLine();
                    nl.Width = fplEncoderParameters.Width - 10;
                    fplEncoderParameters.Controls.Add(nl);

                    if (paramLine.ToLower().Contains("encoder"))
                    {
                        Label lblTitle = new Label();
                        lblTitle.Text = TranslateHelper.Translate("Encoder Parameters");
                        lblTitle.Font = new Font(lblTitle.Font.FontFamily, fontSize, FontStyle.Regular);
                        lblTitle.ForeColor = Color.DarkBlue;
                        lblTitle.AutoSize = true;
                        lblTitle.Height = lblTitle.Font.Height;
                        fplEncoderParameters.Controls.Add(lblTitle);
                    }
                    else if (paramLine.ToLower().Contains("muxer"))
                    {
                        Label lblTitle = new Label();
                        lblTitle.Text = TranslateHelper.Translate("Muxer Parameters");
                        lblTitle.Font = new Font(lblTitle.Font.FontFamily, fontSize, FontStyle.Regular);
                        lblTitle.AutoSize = true;
                        lblTitle.Height = lblTitle.Font.Height;
                        lblTitle.ForeColor = Color.DarkBlue;
                        fplEncoderParameters.Controls.Add(lblTitle);
                    }
                    else 
                    {
                        Label lblTitle = new Label();
                        lblTitle.Text = TranslateHelper.Translate("Extra Parameters");
                        lblTitle.AutoSize = true;
                        lblTitle.Font = new Font(lblTitle.Font.FontFamily, fontSize, FontStyle.Regular);
                        lblTitle.Height = lblTitle.Font.Height;
                        lblTitle.ForeColor = Color.DarkBlue;
                        fplEncoderParameters.Controls.Add(lblTitle);
                    }


                    Label lblSpacer = new Label();
                    lblSpacer.Text = " ";
                    lblSpacer.AutoSize = true;
                    // Flow breaks after the title and after the spacer put the options on their
                    // own rows below them.
                    fplEncoderParameters.SetFlowBreak(fplEncoderParameters.Controls[fplEncoderParameters.Controls.Count - 1], true);

                    fplEncoderParameters.Controls.Add(lblSpacer);
                    fplEncoderParameters.SetFlowBreak(fplEncoderParameters.Controls[fplEncoderParameters.Controls.Count - 1], true);
                    

                    // Reads option lines until a blank line ends the section. Each line is tried
                    // against the patterns in this order: int or int64, string, float, double,
                    // flags, boolean; a line matching none is skipped.
                    while (i < helpLines.Count && helpLines[i] != string.Empty)
                    {
                        // ffmpeg helps parameters
                        line = helpLines[i];
                        // Each pattern wants "-name", the type in angle brackets, a flags column,
                        // then description, range and default. Example: "-lvl <int> E..A... level
                        // (from 0 to 1) (default 0)" gives name lvl, description "level ", from "0
                        // ", to "1" and default "0".
                        Regex RegexFFMpegHelpIntLine = new Regex(@"\-(?<parameter>.+?)\s+\<int\>\s+[^\s]+\s+(?:(?<desc>.*?))\(from\s(?<from>.+?)to\s(?<to>.+?)\)\s\(default\s(?<def>.+?)\)");
                        Regex RegexFFMpegHelpInt64Line = new Regex(@"\-(?<parameter>.+?)\s+\<int64\>\s+[^\s]+\s+(?:(?<desc>.*?))\(from\s(?<from>.+?)to\s(?<to>.+?)\)\s\(default\s(?<def>.+?)\)");

                        Regex RegexFFMpegHelpStringLine = new Regex(@"\-(?<parameter>.+?)\s+\<string\>\s+[^\s]+\s+(?:(?<desc>.*?))\(default\s""(?<def>.+?)""\)");

                        Regex RegexFFMpegHelpFloatLine = new Regex(@"\-(?<parameter>.+?)\s+\<float\>\s+[^\s]+\s+(?:(?<desc>.*?))\(from\s(?<from>.+?)to\s(?<to>.+?)\)\s\(default\s(?<def>.+?)\)");

                        Regex RegexFFMpegHelpFlags = new Regex(@"\-(?<parameter>.+?)\s+\<flags\>\s+[^\s]+\s+(?:(?<desc>.*?))\(default\s(?<def>.+?)\)");

                        Regex RegexFFMpegHelpDoubleLine = new Regex(@"\-(?<parameter>.+?)\s+\<double\>\s+[^\s]+\s+(?:(?<desc>.*?))\(from\s(?<from>.+?)to\s(?<to>.+?)\)\s\(default\s(?<def>.+?)\)");
                        Regex RegexFFMpegHelpBooleanLine = new Regex(@"\-(?<parameter>.+?)\s+\<boolean\>\s+[^\s]+\s+(?:(?<desc>.*?))\(default\s(?<def>.+?)\)");



                        if (RegexFFMpegHelpIntLine.IsMatch(line) || RegexFFMpegHelpInt64Line.IsMatch(line))
                        {
                            Match match = null;
                            if (RegexFFMpegHelpIntLine.IsMatch(line))
                                match = RegexFFMpegHelpIntLine.Match(line);
                            else
                                match = RegexFFMpegHelpInt64Line.Match(line);

                            string FFMpegParameter = match.Groups["parameter"].Value;

                            string description = match.Groups["desc"].Value;
                            string from = match.Groups["from"].Value;
                            string to = match.Groups["to"].Value;
                            string def = match.Groups["def"].Value;

                            int fromValue = int.MinValue;

                            // A symbolic lower bound becomes int.MinValue; otherwise the text is
                            // parsed, and its trailing space is accepted, so "0 " gives 0.
                            if (!from.StartsWith("INT_MIN") && !from.StartsWith("I64_MIN"))
                            {
                                fromValue = int.Parse(from);
                            }

                            List<ComboBoxItemTextValue> namedValues = new List<ComboBoxItemTextValue>();

                            EncoderMuxerParameter emp = new EncoderMuxerParameter();
                            emp.from = from;
                            emp.to = to;
                            emp.sdefault = def;
                            emp.parameter = FFMpegParameter;

                            // lastLine tracks the last line this option consumed. The named
                            // values under an option are indented and never start with "-".
                            int lastLine = i;
                            i++;

                            // Collects the indented named values that follow, stopping at a blank
                            // line or the next option.
                            while ((i < helpLines.Count && helpLines[i].Trim() != string.Empty) && !helpLines[i].Trim().StartsWith("-"))
                            {

                                line = helpLines[i];

                                // Named-value line: an indented name, its value, a flags column,
                                // then an optional description. "   fast   1   E..A... quick mode"
                                // becomes the item text "fast - quick mode" with the value 1.
                                Regex cmbRegex = new Regex("^\\s+(?<cmb>\\S+)\\s+(?<value>-?\\d+)\\s+[^\\s]+(?:\\s+(?<desc>.+))*$");

                                if (cmbRegex.IsMatch(line))
                                {
                                    Match matchItem = cmbRegex.Match(line);
                                    string text = matchItem.Groups["cmb"].Value.Trim();
                                    string descr = matchItem.Groups["desc"].Value.Trim();

                                    ComboBoxItemTextValue cmbitem = new ComboBoxItemTextValue();
                                    
                                    
                                    cmbitem.Text=text + (descr==string.Empty?"":" - "+descr);
                                    cmbitem.Value=int.Parse(matchItem.Groups["value"].Value);
                                    namedValues.Add(cmbitem);
                                    
                                    

                                }

                                lastLine = i;
                                i++;

                            }

                            // intTo and intDef stay -1 unless the upper bound is a plain integer;
                            // a default that will not parse leaves intDef at -1.
                            int intTo = -1;
                            int intDef = -1;

                            try
                            {
                                if (int.TryParse(to, out intTo))
                                {
                                    intTo = int.Parse(to);
                                    intDef = int.Parse(def);
                                }
                            }
                            catch
                            {

                            }


                            // A 0-to-1 range with no named values becomes a checkbox, checked when
                            // the default is 1. Example: the lvl line above makes an unchecked box
                            // reading "level  ( -lvl )".
                            if (namedValues.Count == 0 && fromValue == 0 && intTo == 1)
                            {

                                // Drops the blank spacer added under the section title, so the
                                // checkbox sits directly below the title.
                                if (fplEncoderParameters.Controls[fplEncoderParameters.Controls.Count - 1] is Label && fplEncoderParameters.Controls[fplEncoderParameters.Controls.Count - 1].Text == " " && fplEncoderParameters.Controls[fplEncoderParameters.Controls.Count - 1].Width == lblSpacer.Width)
                                {
                                     fplEncoderParameters.Controls.RemoveAt(fplEncoderParameters.Controls.Count - 1);
                                }
                                CheckBox chk = new CheckBox();
                                chk.Font = new Font(chk.Font.FontFamily, fontSize, FontStyle.Bold);
                                chk.Text = description + " ( -" + FFMpegParameter + " )";
                                chk.ThreeState = false;
                                chk.Checked = intDef == 1;
                                chk.AutoSize = true;


                                parametersControls.Add(chk);
                                // Null placeholders keep descriptionLabels and nameLabels aligned
                                // with parametersControls; the alignment pass skips checkboxes, so
                                // they are not read.
                                descriptionLabels.Add(null);
                                nameLabels.Add(null);


                                emp.valueType = EncoderMuxerParameter.valueTypeEnum.flagType;

                                parameters.Add(emp);
                                fplEncoderParameters.Controls.Add(chk);
                                chk.Left = 0;
                                fplEncoderParameters.SetFlowBreak(fplEncoderParameters.Controls[fplEncoderParameters.Controls.Count - 1], true);
                                // continue skips the i++ at the loop end, because i already points
                                // at the first line after this option's named values.
                                continue;
                            }
                            else
                            {
                                // Other int options get a bold description label and a regular " (
                                // -name )" label, then an input.
                                Label lbl = new Label();
                                lbl.Text = description;
                                lbl.AutoSize = true;
                                lbl.Font = new Font(lbl.Font.FontFamily, fontSize, FontStyle.Bold);
                                fplEncoderParameters.Controls.Add(lbl);

                                Label lbl2 = new Label();
                                lbl2.Text = " ( -" + FFMpegParameter + " )";
                                lbl2.AutoSize = true;
                                lbl2.Font = new Font(lbl2.Font.FontFamily, fontSize,FontStyle.Regular);
                                fplEncoderParameters.Controls.Add(lbl2);

                                descriptionLabels.Add(lbl);
                                nameLabels.Add(lbl2);

                                // Named values give a combo whose starting row is the item whose
                                // value equals the default.
                                if (namedValues.Count > 0)
                                {
                                    ComboBox cmb = new ComboBox();

                                    int defaultValue = 0;
                                    try
                                    {
                                        // Example: a default of "fast" fails to parse, so the
                                        // catch finds the item "fast - quick mode" and takes its
                                        // value. A default matching no item leaves 0; if no item
                                        // has value 0, no row is selected and the snapshot is -1.
                                        defaultValue = int.Parse(def);
                                    }
                                    catch
                                    {
                                        // A default given by name has that name's value.
                                        defaultValue = namedValues.Find(o => o.Text.Split(' ')[0] == def)?.Value ?? defaultValue;
                                    }
                                    


                                    for (int j = 0; j < namedValues.Count; j++)
                                    {
                                        cmb.Items.Add(namedValues[j]);
                                        // When several items share the default value, the last of
                                        // them ends up selected.
                                        if (namedValues[j].Value == defaultValue)
                                        {
                                            cmb.SelectedIndex = j;
                                        }
                                        // intCmbValues[k] holds the value for combo row k;
                                        // GetSelectedParameters indexes it with SelectedIndex.
                                        emp.intCmbValues.Add(namedValues[j].Value);

                                    }
                                    
                                    cmb.Width = comboWidth;
                                    cmb.Font = new Font(cmb.Font.FontFamily, fontSize);

                                    parametersControls.Add(cmb);

                                    emp.valueType = EncoderMuxerParameter.valueTypeEnum.intCmbType;

                                    fplEncoderParameters.Controls.Add(cmb);
                                    

                                }
                                else
                                {
                                    // Without named values a NumericUpDown is used: its minimum is
                                    // fromValue, its maximum decimal.MaxValue for INT_MAX or
                                    // I64_MAX and the parsed upper bound otherwise. Both limits
                                    // are set before Value so the default falls inside them.
                                    NumericUpDown nud = new NumericUpDown();
                                    nud.Minimum = fromValue;
                                    if (to == "INT_MAX" || to == "I64_MAX")
                                    {
                                        nud.Maximum = decimal.MaxValue;
                                    }
                                    else
                                    {
                                        nud.Maximum = int.Parse(to);
                                    }
                                    nud.Increment = 1;
                                    // A symbolic or unparsable default is shown as
                                    // decimal.MaxValue.
                                    if (def == "INT_MAX"||def=="I64_MAX")
                                    {
                                        nud.Value = decimal.MaxValue;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            nud.Value = int.Parse(def);
                                            
                                        }
                                        catch
                                        {
                                            nud.Value = decimal.MaxValue;
                                        }
                                        
                                    }

                                    parametersControls.Add(nud);

                                    emp.valueType = EncoderMuxerParameter.valueTypeEnum.intType;

                                    fplEncoderParameters.Controls.Add(nud);
                                }

                                parameters.Add(emp);

                                fplEncoderParameters.SetFlowBreak(fplEncoderParameters.Controls[fplEncoderParameters.Controls.Count - 1], true);

                                // Back to the last consumed line, so the i++ at the loop end lands
                                // on the first unconsumed one.
                                i=lastLine;

                            }
                        }
                        else if (RegexFFMpegHelpStringLine.IsMatch(line))
                        {
                            // String options get a 185-pixel text box holding the default; the
                            // pattern only matches a default written in double quotes.
                            Match match = RegexFFMpegHelpStringLine.Match(line);
                            string description = match.Groups["desc"].Value;
                            string FFMpegParameter = match.Groups["parameter"].Value;
                            string def = match.Groups["def"].Value;

                            Label lbl = new Label();
                            lbl.Text = description;
                            lbl.AutoSize = true;
                            lbl.Font = new Font(lbl.Font.FontFamily, fontSize, FontStyle.Bold);


                            fplEncoderParameters.Controls.Add(lbl);

                            Label lbl2 = new Label();
                            lbl2.Text = " ( -" + FFMpegParameter + " )";
                            lbl2.AutoSize = true;
                            lbl2.Font = new Font(lbl2.Font.FontFamily, fontSize, FontStyle.Regular);
                            fplEncoderParameters.Controls.Add(lbl2);

                            descriptionLabels.Add(lbl);
                            nameLabels.Add(lbl2);

                            TextBox txt = new TextBox();
                            txt.Width = 185;
                            txt.Text = def;

                            parametersControls.Add(txt);

                            EncoderMuxerParameter emp = new EncoderMuxerParameter();
                            emp.sdefault = def;
                            emp.parameter = FFMpegParameter;

                            emp.valueType = EncoderMuxerParameter.valueTypeEnum.stringType;

                            parameters.Add(emp);
                            fplEncoderParameters.Controls.Add(txt);

                            fplEncoderParameters.SetFlowBreak(fplEncoderParameters.Controls[fplEncoderParameters.Controls.Count - 1], true);

                        }
                        else if (RegexFFMpegHelpFloatLine.IsMatch(line))
                        {
                            // Float range and default go through FFMpegStringToDecimal. Example:
                            // (from 0 to 1) (default 0.5) gives minimum 0, maximum 1 and value
                            // 0.5. With no default the minimum is shown; the box steps by 0.1 and
                            // shows six decimals.
                            Match match = RegexFFMpegHelpFloatLine.Match(line);
                            string description = match.Groups["desc"].Value;
                            string FFMpegParameter = match.Groups["parameter"].Value;
                            string def = match.Groups["def"].Value;

                            string from = match.Groups["from"].Value;
                            string to = match.Groups["to"].Value;

                            decimal fromDecimal = 0;
                            decimal toDecimal = 0;
                            decimal defDecimal = 0;

                            if (from.Trim() != string.Empty)
                            {
                                fromDecimal = FFMpegStringToDecimal(from);
                            }
                            if (to.Trim() != string.Empty)
                            {
                                toDecimal = FFMpegStringToDecimal(to);
                            }
                            if (def.Trim() != string.Empty)
                            {
                                defDecimal = FFMpegStringToDecimal(def);
                            }



                            Label lbl = new Label();
                            lbl.Text = description;
                            lbl.AutoSize = true;
                            lbl.Font = new Font(lbl.Font.FontFamily, fontSize, FontStyle.Bold);
                            fplEncoderParameters.Controls.Add(lbl);

                            Label lbl2 = new Label();
                            lbl2.Text = " ( -" + FFMpegParameter + " )";
                            lbl2.AutoSize = true;
                            lbl2.Font = new Font(lbl2.Font.FontFamily, fontSize, FontStyle.Regular);
                            fplEncoderParameters.Controls.Add(lbl2);

                            descriptionLabels.Add(lbl);
                            nameLabels.Add(lbl2);

                            EncoderMuxerParameter emp = new EncoderMuxerParameter();
                            emp.sdefault = def;
                            emp.from = from;
                            emp.to = to;
                            emp.parameter = FFMpegParameter;

                            NumericUpDown nud = new NumericUpDown();
                            nud.Minimum = fromDecimal;
                            nud.Maximum = toDecimal;

                            if (def.Trim() != string.Empty)
                            {
                                nud.Value = defDecimal;
                            }
                            else
                            {
                                nud.Value = nud.Minimum;
                            }
                            nud.Increment = 0.1m;
                            nud.DecimalPlaces = 6;
                            parametersControls.Add(nud);

                            emp.valueType = EncoderMuxerParameter.valueTypeEnum.floatType;
                            parameters.Add(emp);
                            fplEncoderParameters.Controls.Add(nud);

                            fplEncoderParameters.SetFlowBreak(fplEncoderParameters.Controls[fplEncoderParameters.Controls.Count - 1], true);

                        }

                        else if (RegexFFMpegHelpDoubleLine.IsMatch(line))
                        {
                            // Same handling as the float case, but the entry is marked doubleType.
                            Match match = RegexFFMpegHelpDoubleLine.Match(line);
                            string description = match.Groups["desc"].Value;
                            string FFMpegParameter = match.Groups["parameter"].Value;
                            string def = match.Groups["def"].Value;

                            string from = match.Groups["from"].Value;
                            string to = match.Groups["to"].Value;

                            decimal fromDecimal = 0;
                            decimal toDecimal = 0;
                            decimal defDecimal = 0;

                            if (from.Trim() != string.Empty)
                            {
                                fromDecimal = FFMpegStringToDecimal(from);
                            }
                            if (to.Trim() != string.Empty)
                            {
                                toDecimal = FFMpegStringToDecimal(to);
                            }
                            if (def.Trim() != string.Empty)
                            {
                                defDecimal = FFMpegStringToDecimal(def);
                            }



                            Label lbl = new Label();
                            lbl.Text = description;
                            lbl.AutoSize = true;
                            lbl.Font = new Font(lbl.Font.FontFamily, fontSize, FontStyle.Bold);

                            fplEncoderParameters.Controls.Add(lbl);

                            Label lbl2 = new Label();
                            lbl2.Text = " ( -" + FFMpegParameter + " )";
                            lbl2.AutoSize = true;
                            lbl2.Font = new Font(lbl2.Font.FontFamily, fontSize, FontStyle.Regular);
                            fplEncoderParameters.Controls.Add(lbl2);

                            descriptionLabels.Add(lbl);
                            nameLabels.Add(lbl2);

                            EncoderMuxerParameter emp = new EncoderMuxerParameter();
                            emp.sdefault = def;
                            emp.from = from;
                            emp.to = to;
                            emp.parameter = FFMpegParameter;

                            NumericUpDown nud = new NumericUpDown();
                            nud.Minimum = fromDecimal;
                            nud.Maximum = toDecimal;

                            if (def.Trim() != string.Empty)
                            {
                                nud.Value = defDecimal;
                            }
                            else
                            {
                                nud.Value = nud.Minimum;
                            }
                            nud.Increment = 0.1m;
                            nud.DecimalPlaces = 6;
                            parametersControls.Add(nud);

                            emp.valueType = EncoderMuxerParameter.valueTypeEnum.doubleType;
                            parameters.Add(emp);
                            fplEncoderParameters.Controls.Add(nud);
                            
                            
                            fplEncoderParameters.SetFlowBreak(fplEncoderParameters.Controls[fplEncoderParameters.Controls.Count - 1], true);

                        }

                        else if (RegexFFMpegHelpFlags.IsMatch(line))
                        {
                            // Flags option: one pair of labels, then each indented named value
                            // becomes its own three-state checkbox. Each checkbox starts
                            // Indeterminate, which means not set. Every checkbox gets its own
                            // EncoderMuxerParameter with the same option name and the value in
                            // flagParameter. GetSelectedParameters needs these entries adjacent so
                            // it can merge them into one argument.
                            Match match = RegexFFMpegHelpFlags.Match(line);
                            string description = match.Groups["desc"].Value;
                            string FFMpegParameter = match.Groups["parameter"].Value;
                            string def = match.Groups["def"].Value;

                            Label lbl = new Label();
                            lbl.Text = description;
                            lbl.AutoSize = true;
                            lbl.Font = new Font(lbl.Font.FontFamily, fontSize, FontStyle.Bold);
                            fplEncoderParameters.Controls.Add(lbl);

                            Label lbl2 = new Label();
                            lbl2.Text = " ( -" + FFMpegParameter + " )";
                            lbl2.AutoSize = true;
                            lbl2.Font = new Font(lbl2.Font.FontFamily, fontSize, FontStyle.Regular);
                            fplEncoderParameters.Controls.Add(lbl2);
                            

                            // This first entry only describes the option; it is replaced inside
                            // the loop before any Add, so only the value checkboxes get entries in
                            // parameters.
                            EncoderMuxerParameter emp = new EncoderMuxerParameter();
                            emp.sdefault = def;
                            emp.parameter = FFMpegParameter;
                            emp.valueType = EncoderMuxerParameter.valueTypeEnum.FFMpegFlagType;

                            fplEncoderParameters.SetFlowBreak(fplEncoderParameters.Controls[fplEncoderParameters.Controls.Count - 1], true);

                            int lastLine = i;
                            i++;

                            while ((i < helpLines.Count && helpLines[i].Trim() != string.Empty) && !helpLines[i].Trim().StartsWith("-"))
                            {

                                line = helpLines[i];

                                // A flag value line: indented name, two or more spaces, a flags
                                // column, then an optional description. Example: "   fast
                                // E..A... quick start" gives a box reading "fast - quick start".
                                Regex cmbRegex = new Regex("^\\s+(?<cmb>.+)\\s{2,}[^\\s]+(?:\\s+(?<desc>.+))*$");

                                if (cmbRegex.IsMatch(line))
                                {

                                    emp = new EncoderMuxerParameter();
                                    emp.sdefault = def;
                                    emp.parameter = FFMpegParameter;
                                    emp.valueType = EncoderMuxerParameter.valueTypeEnum.FFMpegFlagType;

                                    Match matchItem = cmbRegex.Match(line);
                                    string text = matchItem.Groups["cmb"].Value.Trim();
                                    string descr = matchItem.Groups["desc"].Value.Trim();

                                    CheckBox chk = new CheckBox();
                                    chk.Text = text + (descr.Trim()!=string.Empty?" - "+descr:"");
                                    chk.ThreeState = true;
                                    chk.CheckState = CheckState.Indeterminate;
                                    chk.AutoSize = true;
                                    chk.Font = new Font(lbl2.Font.FontFamily, fontSize, FontStyle.Regular);
                                    fplEncoderParameters.Controls.Add(chk);

                                    parametersControls.Add(chk);
                                    // Every value checkbox refers to the option's one label pair;
                                    // the alignment pass skips checkboxes, so the pair is not
                                    // resized through them.
                                    descriptionLabels.Add(lbl);
                                    nameLabels.Add(lbl2);

                                    // The value name goes to flagParameter, which
                                    // GetSelectedParameters writes with + or - in front.
                                    emp.flagParameter = text;
                                    parameters.Add(emp);
                                    
                                    fplEncoderParameters.SetFlowBreak(fplEncoderParameters.Controls[fplEncoderParameters.Controls.Count - 1], true);

                                }

                                lastLine = i;
                                i++;

                            }

                            // A final break closes the option even when it had no value lines.
                            fplEncoderParameters.SetFlowBreak(fplEncoderParameters.Controls[fplEncoderParameters.Controls.Count - 1], true);

                            // As in the int case, the i++ at the loop end then lands on the first
                            // unconsumed line.
                            i = lastLine;


                        }

                        else if (RegexFFMpegHelpBooleanLine.IsMatch(line))
                        {
                            // Boolean options become a two-state checkbox, checked when the
                            // default is the text "true"; GetSelectedParameters writes a change as
                            // 1 or 0.
                            Match match = RegexFFMpegHelpBooleanLine.Match(line);

                            string FFMpegParameter = match.Groups["parameter"].Value;

                            string description = match.Groups["desc"].Value;
                            string def = match.Groups["def"].Value;


                            EncoderMuxerParameter emp = new EncoderMuxerParameter();
                            emp.sdefault = def;
                            emp.parameter = FFMpegParameter;

                            CheckBox chk = new CheckBox();
                            chk.Font = new Font(chk.Font.FontFamily, fontSize, FontStyle.Bold);
                            chk.Text = description + " ( -" + FFMpegParameter + " )";
                            chk.ThreeState = false;
                            chk.Checked = def=="true";
                            chk.AutoSize = true;


                            parametersControls.Add(chk);
                            descriptionLabels.Add(null);
                            nameLabels.Add(null);


                            emp.valueType = EncoderMuxerParameter.valueTypeEnum.boolean;

                            parameters.Add(emp);
                            fplEncoderParameters.Controls.Add(chk);
                            chk.Left = 0;
                            fplEncoderParameters.SetFlowBreak(fplEncoderParameters.Controls[fplEncoderParameters.Controls.Count - 1], true);

                        } 

                        i++;
                    }

                }

            }

            // Finds the rightmost starting position among the non-checkbox inputs as the flow
            // layout placed them. Example: inputs at 180 and 240 give 240.
            int inputLeft = -1;
            for (int i = 0; i < parametersControls.Count;i++ )
            {
                if (!(parametersControls[i] is CheckBox))
                {
                    if (parametersControls[i].Left > inputLeft)
                    {
                        inputLeft = parametersControls[i].Left;
                    }
                }
            }

            for (int i = 0; i < parametersControls.Count; i++)
            {
                if (!(parametersControls[i] is CheckBox))
                {
                    // Widens the " ( -name )" label until its input starts at inputLeft. A Left of 3
                    // is the default control margin, meaning the label starts a new row, so that
                    // label is not widened.
                    if (inputLeft - nameLabels[i].Left > 0 && nameLabels[i].Left != 3)
                    {
                        // Example: a name label at 120 with inputLeft 240 is fixed at 120 wide,
                        // which moves its input to 240.
                        nameLabels[i].AutoSize = false;
                        nameLabels[i].Width = inputLeft - nameLabels[i].Left;
                    }
                    else
                    {
                        if (parametersControls[i].Top != descriptionLabels[i].Top)
                        {
                            // The input wrapped below its description, so force a break after the
                            // labels and insert a fixed-width spacer before the input. The
                            // spacer's width leaves out the 3-pixel margin so the input still
                            // lines up at inputLeft.
                            fplEncoderParameters.SetFlowBreak(nameLabels[i], true);
                            Label lblIndent = new Label();
                                lblIndent.AutoSize = false;
                                lblIndent.Width = inputLeft - 3;

                                // The spacer takes the input's place in the control order, so it
                                // comes right before the input.
                                int idx = fplEncoderParameters.Controls.IndexOf(parametersControls[i]);


                                    fplEncoderParameters.Controls.Add(lblIndent);
                                    fplEncoderParameters.Controls.SetChildIndex(lblIndent, idx);

                        }
                    }
                }
                // Focus or hover on an input shows its option details in txtParameterDesc; leaving
                // either way clears them.
                parametersControls[i].Enter += new EventHandler(Parameter_Enter);
                parametersControls[i].Leave += new EventHandler(Parameter_Leave);
                parametersControls[i].MouseEnter += new EventHandler(Parameter_Enter);
                parametersControls[i].MouseLeave += new EventHandler(Parameter_Leave);
            }

            // Snapshots each control's initial state into Tag: CheckState, int index, decimal or
            // string. GetSelectedParameters and SaveExtendedParameters cast Tag back to these
            // types and compare against it. This must run before LoadExtendedParameters. If it ran
            // after, restored values would match their own snapshot and be dropped from the
            // command line.
            for (int i = 0; i < parametersControls.Count; i++)
            {
                if (parametersControls[i] is CheckBox)
                {
                    parametersControls[i].Tag=((CheckBox)parametersControls[i]).CheckState;
                }
                else if (parametersControls[i] is ComboBox)
                {
                    parametersControls[i].Tag = ((ComboBox)parametersControls[i]).SelectedIndex;
                }
                else if (parametersControls[i] is NumericUpDown)
                {
                    parametersControls[i].Tag = ((NumericUpDown)parametersControls[i]).Value;
                }
                else if (parametersControls[i] is TextBox)
                {
                    parametersControls[i].Tag = ((TextBox)parametersControls[i]).Text;
                }
            }

            // Saved values are applied after the snapshot, so they count as changes.
            LoadExtendedParameters();
        }

        /// <summary>
        /// Clears the detail box when focus or the mouse leaves an input.
        /// </summary>
        void Parameter_Leave(object sender, EventArgs e)
        {
            txtParameterDesc.Text = "";
        }

        /// <summary>
        /// Finds the option for the control by its index in parametersControls. Example: "Parameter
        /// : lvl - From : 0  To : 1 - Default : 0"; string and boolean options show empty ranges.
        /// </summary>
        void Parameter_Enter(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            int index = parametersControls.IndexOf(ctrl);
            txtParameterDesc.Text = TranslateHelper.Translate("Parameter") + " : "+parameters[index].parameter + " - " +TranslateHelper.Translate("From")+" : " + parameters[index].from + " " + TranslateHelper.Translate("To") + " : " + parameters[index].to 
                +" - "+ TranslateHelper.Translate("Default") + " : " + parameters[index].sdefault;

        }

        /// <summary>
        /// Parses an ffmpeg float bound with the en-US number format, so "0.5" gives 0.5. FLT_MAX
        /// and -FLT_MAX become plus and minus 99999999999999999999; any other text containing FLT
        /// gives 0.
        /// </summary>
        public float FFMpegStringToFloat(string str)
        {
            float result = 0;
            if (!str.Contains("FLT"))
            {
                result = float.Parse(str, new System.Globalization.CultureInfo("en-US")); 
            }
            else if (str.StartsWith("FLT_MAX"))
            {
                result = float.Parse("99999999999999999999",System.Globalization.CultureInfo.InvariantCulture);
            }
            else if (str.StartsWith("-FLT_MAX"))
            {
                result = float.Parse("-99999999999999999999", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// Same rules for decimal, with the double limits DBL_MAX and -DBL_MAX read as the float
        /// ones. Symbolic limits are replaced by finite values because decimal tops out near 7.9e28
        /// and cannot hold the float range. Any other text containing FLT or DBL yields 0.
        /// </summary>
        public decimal FFMpegStringToDecimal(string str)
        {
            decimal result = 0;
            if (!str.Contains("FLT") && !str.Contains("DBL"))
            {
                // en-US parsing reads "." as the decimal mark whatever the user's culture, and
                // trailing spaces left by the patterns are accepted. Example: "0.5 " gives 0.5.
                result = decimal.Parse(str, new System.Globalization.CultureInfo("en-US"));
            }
            else if (str.StartsWith("FLT_MAX") || str.StartsWith("DBL_MAX"))
            {
                // Matches only text that starts with the name itself; "-FLT_MAX" falls through to
                // the next branch.
                result = decimal.Parse("9999999999999", System.Globalization.CultureInfo.InvariantCulture);
            }
            else if (str.StartsWith("-FLT_MAX") || str.StartsWith("-DBL_MAX"))
            {
                result = decimal.Parse("-99999999999999999999", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// Writes a SavedExtendedValue element under encoderMuxer for each control that differs
        /// from its snapshot, after removing those saved for the same extension. Elements come from
        /// the static doc, so encoderMuxer must belong to it, since AppendChild rejects nodes
        /// created by another document.
        /// </summary>
        private void SaveExtendedParameters(XmlNode encoderMuxer)
        {

            string extension = fileExtension;


            XmlNodeList parameterValues = encoderMuxer.SelectNodes(".//SavedExtendedValue[@fileext='" + extension + "']");

            if (parameterValues != null)
            {

                foreach (XmlNode node in parameterValues)
                {
                    encoderMuxer.RemoveChild(node);

                }
            }

            // The index attribute is the position in parametersControls, so values only reach the
            // right controls when the same codec and help text rebuild the same list.
            for(int i=0;i<parametersControls.Count;i++)
            {
                if (parametersControls[i] is CheckBox)
                {
                    if ((CheckState)(parametersControls[i].Tag) != ((CheckBox)parametersControls[i]).CheckState)
                    {

                        // Flag values store + for checked and - for unchecked; a box put back to
                        // Indeterminate matches its snapshot and is not saved.
                        if (parameters[i].valueType == EncoderMuxerParameter.valueTypeEnum.FFMpegFlagType)
                        {
                            if (((CheckBox)parametersControls[i]).CheckState == CheckState.Checked)
                            {


                                XmlElement savedValue = doc.CreateElement("SavedExtendedValue");
                                XmlAttribute nameAttr = doc.CreateAttribute("name");
                                nameAttr.Value = parameters[i].parameter;
                                savedValue.Attributes.Append(nameAttr);
                                XmlAttribute fileExtAttr = doc.CreateAttribute("fileext");
                                fileExtAttr.Value = extension;
                                savedValue.Attributes.Append(fileExtAttr);
                                XmlAttribute typeAttr = doc.CreateAttribute("type");
                                typeAttr.Value = "FFMPEGFlag";
                                savedValue.Attributes.Append(typeAttr);
                                XmlAttribute indexAttr = doc.CreateAttribute("index");
                                indexAttr.Value = i.ToString();
                                savedValue.Attributes.Append(indexAttr);
                                savedValue.InnerText = "+";

                                encoderMuxer.AppendChild(savedValue);

                            }
                            else if (((CheckBox)parametersControls[i]).CheckState == CheckState.Unchecked)
                            {
                                XmlElement savedValue = doc.CreateElement("SavedExtendedValue");
                                XmlAttribute nameAttr = doc.CreateAttribute("name");
                                nameAttr.Value = parameters[i].parameter;
                                savedValue.Attributes.Append(nameAttr);

                                XmlAttribute typeAttr = doc.CreateAttribute("type");
                                typeAttr.Value = "FFMPEGFlag";
                                savedValue.Attributes.Append(typeAttr);
                                XmlAttribute fileExtAttr = doc.CreateAttribute("fileext");
                                fileExtAttr.Value = extension;
                                savedValue.Attributes.Append(fileExtAttr);
                                XmlAttribute indexAttr = doc.CreateAttribute("index");
                                indexAttr.Value = i.ToString();
                                savedValue.Attributes.Append(indexAttr);
                                savedValue.InnerText = "-";

                                encoderMuxer.AppendChild(savedValue);
                            }

                        }
                        else
                        {
                            // Plain checkboxes store True or False as text.
                            XmlElement savedValue = doc.CreateElement("SavedExtendedValue");
                            XmlAttribute nameAttr = doc.CreateAttribute("name");
                            nameAttr.Value = parameters[i].parameter;
                            savedValue.Attributes.Append(nameAttr);
                            XmlAttribute typeAttr = doc.CreateAttribute("type");
                            typeAttr.Value = "Flag";
                            savedValue.Attributes.Append(typeAttr);
                            XmlAttribute fileExtAttr = doc.CreateAttribute("fileext");
                            fileExtAttr.Value = extension;
                            savedValue.Attributes.Append(fileExtAttr);
                            XmlAttribute indexAttr = doc.CreateAttribute("index");
                            indexAttr.Value = i.ToString();
                            savedValue.Attributes.Append(indexAttr);
                            savedValue.InnerText = ((CheckBox)parametersControls[i]).Checked.ToString();

                            encoderMuxer.AppendChild(savedValue);
                        }
                    }
                }
                else if (parametersControls[i] is ComboBox)
                {
                    // Combos store the row index, numeric boxes their decimal text and text boxes
                    // their text.
                    if (((int)parametersControls[i].Tag) != ((ComboBox)parametersControls[i]).SelectedIndex)
                    {

                        XmlElement savedValue = doc.CreateElement("SavedExtendedValue");
                        XmlAttribute nameAttr = doc.CreateAttribute("name");
                        nameAttr.Value = parameters[i].parameter;
                        savedValue.Attributes.Append(nameAttr);
                        XmlAttribute typeAttr = doc.CreateAttribute("type");
                        typeAttr.Value = "ComboBox";
                        savedValue.Attributes.Append(typeAttr);
                        XmlAttribute fileExtAttr = doc.CreateAttribute("fileext");
                        fileExtAttr.Value = extension;
                        savedValue.Attributes.Append(fileExtAttr);
                        XmlAttribute indexAttr = doc.CreateAttribute("index");
                        indexAttr.Value = i.ToString();
                        savedValue.Attributes.Append(indexAttr);
                        savedValue.InnerText = ((ComboBox)parametersControls[i]).SelectedIndex.ToString();

                        encoderMuxer.AppendChild(savedValue);

                    }
                }
                else if (parametersControls[i] is NumericUpDown)
                {
                    if ((decimal)(parametersControls[i].Tag) != ((NumericUpDown)parametersControls[i]).Value)
                    {

                        XmlElement savedValue = doc.CreateElement("SavedExtendedValue");
                        XmlAttribute nameAttr = doc.CreateAttribute("name");
                        nameAttr.Value = parameters[i].parameter;
                        savedValue.Attributes.Append(nameAttr);
                        XmlAttribute typeAttr = doc.CreateAttribute("type");
                        typeAttr.Value = "NumericUpDown";
                        savedValue.Attributes.Append(typeAttr);
                        XmlAttribute fileExtAttr = doc.CreateAttribute("fileext");
                        fileExtAttr.Value = extension;
                        savedValue.Attributes.Append(fileExtAttr);
                        XmlAttribute indexAttr = doc.CreateAttribute("index");
                        indexAttr.Value = i.ToString();
                        savedValue.Attributes.Append(indexAttr);
                        savedValue.InnerText = ((NumericUpDown)parametersControls[i]).Value.ToString();

                        encoderMuxer.AppendChild(savedValue);
                    }
                }
                else if (parametersControls[i] is TextBox)
                {
                    if ((string)(parametersControls[i].Tag) != ((TextBox)parametersControls[i]).Text)
                    {

                        XmlElement savedValue = doc.CreateElement("SavedExtendedValue");
                        XmlAttribute nameAttr = doc.CreateAttribute("name");
                        nameAttr.Value = parameters[i].parameter;
                        savedValue.Attributes.Append(nameAttr);
                        XmlAttribute typeAttr = doc.CreateAttribute("type");
                        typeAttr.Value = "TextBox";
                        savedValue.Attributes.Append(typeAttr);
                        XmlAttribute fileExtAttr = doc.CreateAttribute("fileext");
                        fileExtAttr.Value = extension;
                        savedValue.Attributes.Append(fileExtAttr);
                        XmlAttribute indexAttr = doc.CreateAttribute("index");
                        indexAttr.Value = i.ToString();
                        savedValue.Attributes.Append(indexAttr);
                        savedValue.InnerText = ((TextBox)parametersControls[i]).Text;

                        encoderMuxer.AppendChild(savedValue);
                    }
                }

            }
           
        }

        /// <summary>
        /// Applies saved values by index into parametersControls. The type attribute decides the
        /// cast, so the control at that index must be of the matching kind. Nothing happens when
        /// encoderNode is null or has no SavedValues child.
        /// </summary>
        private void LoadExtendedParameters()
        {
            string extension = fileExtension;

            if (encoderNode == null)
            {
                return;
            }
            XmlNode savedValues = encoderNode.SelectSingleNode("./SavedValues");

            if (savedValues != null)
            {
                XmlNodeList parameterValues = savedValues.SelectNodes("./SavedExtendedValue[@fileext='" + extension + "']");

                if (parameterValues != null && parameterValues.Count > 0)
                {
                    // Builds the controls first when they have not been built yet and a codec is
                    // known. That call ends by calling this method again, which applies the
                    // values, and the loop below then applies them once more.
                    if (!parametersDefined)
                    {
                        if (selectedCodec != string.Empty)
                        {
                            try
                            {
                                Cursor = Cursors.WaitCursor;
                                LoadEncoderMuxerParameters(selectedCodec, fileExtension);
                            }
                            finally
                            {
                                Cursor = null;
                            }
                        }
                    }

                    for (int i = 0; i < parameterValues.Count; i++)
                    {
                        // The index attribute selects the control, and the type attribute decides
                        // the cast.
                        int index = int.Parse(parameterValues[i].Attributes.GetNamedItem("index").Value);
                        string type = parameterValues[i].Attributes.GetNamedItem("type").Value;

                        // + checks a flag box and anything else unchecks it, so a saved value does
                        // not restore Indeterminate.
                        if (type == "FFMPEGFlag")
                        {
                            ((CheckBox)parametersControls[index]).Checked = parameterValues[i].InnerText == "+";
                        }
                        else if (type == "Flag")
                        {
                            ((CheckBox)parametersControls[index]).Checked = parameterValues[i].InnerText == bool.TrueString;
                        }
                        else if (type == "ComboBox")
                        {
                            ((ComboBox)parametersControls[index]).SelectedIndex = int.Parse(parameterValues[i].InnerText);
                        }
                        else if (type == "NumericUpDown")
                        {
                            ((NumericUpDown)parametersControls[index]).Value = decimal.Parse(parameterValues[i].InnerText);
                        }
                        else if (type == "TextBox")
                        {
                            ((TextBox)parametersControls[index]).Text = parameterValues[i].InnerText;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns every control that differs from its snapshot into "-name value " text, in control
        /// order, for btnOK2_Click to append to the profile's arguments. An unchanged or unbuilt
        /// panel gives an empty string.
        /// </summary>
        private string GetSelectedParameters()
        {

            string extension = fileExtension;

            string stringParams = "";



            for (int i = 0; i < parametersControls.Count; i++)
            {
                if (parametersControls[i] is CheckBox)
                {
                    if ((CheckState)parametersControls[i].Tag != ((CheckBox)parametersControls[i]).CheckState)
                    {

                        // Flag values of one option sit next to each other, so from the first
                        // changed one the run is merged into one argument. Example: values a, b
                        // and c with a checked, b unchanged and c unchecked give "-flags +a-c ".
                        if (parameters[i].valueType == EncoderMuxerParameter.valueTypeEnum.FFMpegFlagType)
                        {
                            if (((CheckBox)parametersControls[i]).CheckState == CheckState.Checked)
                            {

                                stringParams += "-" + parameters[i].parameter + " +" + parameters[i].flagParameter;
                                
                            }
                            else if (((CheckBox)parametersControls[i]).CheckState == CheckState.Unchecked)
                            {
                                stringParams += "-" + parameters[i].parameter + " -" + parameters[i].flagParameter;
                            }
                            // from tracks the last entry of the run, and i jumps there so the run
                            // is not read again.
                            int from = i;
                            for (int j = i + 1; j < parametersControls.Count; j++)
                            {
                                if (parameters[j].parameter == parameters[i].parameter)
                                {
                                    if ((CheckState)parametersControls[j].Tag != ((CheckBox)parametersControls[j]).CheckState)
                                    {
                                        if (((CheckBox)parametersControls[j]).CheckState == CheckState.Checked)
                                        {
                                            stringParams +=  "+" + parameters[j].flagParameter;
                                        }
                                        else if (((CheckBox)parametersControls[j]).CheckState == CheckState.Unchecked)
                                        {
                                            stringParams += "-" + parameters[j].flagParameter;
                                        }
                                    }

                                    from = j;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            stringParams +=" ";


                            i = from;


                        }
                        else
                        {
                            // Boolean and 0-to-1 boxes write 1 or 0.
                            stringParams += "-" + parameters[i].parameter + " " + (((CheckBox)parametersControls[i]).Checked ? "1" : "0");
                            stringParams +=" ";
                        } 
                    }
                }
                else if (parametersControls[i] is ComboBox)
                {
                    // Tag holds the row that was selected when the panel was built.
                    if ((int)parametersControls[i].Tag != ((ComboBox)parametersControls[i]).SelectedIndex)
                    {

                        // Maps the selected row to the integer stored for it when the combo was
                        // filled: the value the help gives its name.
                        stringParams += "-" + parameters[i].parameter + " " + parameters[i].intCmbValues[((ComboBox)parametersControls[i]).SelectedIndex];
                        stringParams += " ";
                    }
                }
                else if (parametersControls[i] is NumericUpDown)
                {
                    if ((decimal)parametersControls[i].Tag != ((NumericUpDown)parametersControls[i]).Value)
                    {


                        // "." as the decimal mark whatever the user's culture, since ffmpeg reads it.
                        stringParams += "-" + parameters[i].parameter + " " + ((NumericUpDown)parametersControls[i]).Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        stringParams += " ";
                    }
                }
                else if (parametersControls[i] is TextBox)
                {
                    if ((string)parametersControls[i].Tag != ((TextBox)parametersControls[i]).Text)
                    {

                        // The text goes into the arguments exactly as typed.
                        stringParams += "-" + parameters[i].parameter + " " + ((TextBox)parametersControls[i]).Text;
                        stringParams += " ";
                    }
                }

            }

            // Each piece ends with a space, so a non-empty result ends with one.
            return stringParams;
        }

        /// <summary>
        /// After confirmation, removes the selected profile's element from the profiles file and
        /// refreshes the current category. Recent entries naming it stay in the file, and
        /// LoadCategory skips them.
        /// </summary>
        private void btnDeleteProfile_Click(object sender, EventArgs e)
        {
            if (lvProfile.SelectedIndices.Count == 0)
            {
                Module.ShowErrorMsg("Please select a Profile first !");
                return;
            }

            if (Module.ShowQuestionDialog("Are you sure that you want to Delete this Profile ?", TranslateHelper.Translate("Delete Profile ?")) == DialogResult.Yes)
            {
                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.Load(Module.ProfilesFile);
                }
                catch
                {
                    Module.ShowErrorMsg("Error. Could not read valid Profiles File !");
                    return;
                }

                XmlNode profileNode = doc.SelectSingleNode("//Profile[@name='" + selectedCategoryProfiles[lvProfile.SelectedIndices[0]].Name + "']");

                profileNode.ParentNode.RemoveChild(profileNode);
                doc.Save(Module.ProfilesFile);
                lvCategory_SelectedIndexChanged(null, null);
            }

        }
    }
}
