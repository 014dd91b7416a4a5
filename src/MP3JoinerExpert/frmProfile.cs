/*
 * Edits one Profile element of the XML profiles file. Each constructor loads the whole file into
 * doc and fills the category and extension lists from it. The name constructor also finds the
 * element by its name attribute, keeps it in profile and copies its label, cat, ext and
 * ffmpeg_parameters children into the fields. OK cleans and checks the input, creates an element
 * when profile is null, writes the fields into it and saves the whole document back to the same
 * file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MP3JoinerExpert
{
    /// <summary>
    /// Adds a profile to the profiles file or edits one: its name, label, category, extension
    /// and ffmpeg parameters. The caller reads txtProfileName and cmbCategory after OK.
    /// </summary>
    public partial class frmProfile : CustomForm
    {
        /// <summary>
        /// Holds the whole profiles file between loading and saving, so OK writes back every
        /// profile, not just this one.
        /// </summary>
        private XmlDocument doc = new XmlDocument();
        /// <summary>
        /// Null marks a new profile. Otherwise it is the element being edited, which OK uses to let
        /// an edit keep its own name.
        /// </summary>
        private XmlNode profile = null;

        /// <summary>
        /// This overload leaves profile null, so OK appends a new element.
        /// </summary>
        public frmProfile(bool isNew)
        {
            InitializeComponent();
            Text = TranslateHelper.Translate("New Profile");
            LoadLists();
        }

        public frmProfile(string profileName)
        {
            InitializeComponent();
            Text = TranslateHelper.Translate("Edit Profile");
            LoadLists();
            profile = doc.SelectSingleNode("//Profile[@name='" + profileName + "']");
            txtProfileName.Text = profileName;
            txtLabel.Text = profile.SelectSingleNode("label").InnerText;
            cmbCategory.Text = profile.SelectSingleNode("cat").InnerText;
            cmbExtension.Text = profile.SelectSingleNode("ext").InnerText;
            txtParameters.Text = profile.SelectSingleNode("ffmpeg_parameters").InnerText;
        }

        /// <summary>
        /// Offers the categories and extensions the profiles file already holds.
        /// </summary>
        private void LoadLists()
        {
            doc.Load(Module.ProfilesFile);
            AddDistinct(cmbCategory, doc.SelectNodes("//cat"));
            AddDistinct(cmbExtension, doc.SelectNodes("//ext"));
        }

        private static void AddDistinct(ComboBox cmb, XmlNodeList nl)
        {
            List<string> values = new List<string>();
            foreach (XmlNode node in nl)
            {
                // Duplicates are matched by exact text, so "Music" and "music" both stay. For
                // example, the values A, B, A become A, B before sorting.
                if (!values.Contains(node.InnerText))
                {
                    values.Add(node.InnerText);
                }
            }
            values.Sort();
            cmb.Items.AddRange(values.ToArray());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Names and categories go into single-quoted XPath literals, so apostrophes are dropped.
            txtProfileName.Text = txtProfileName.Text.Trim().Replace("'", "");
            cmbCategory.Text = cmbCategory.Text.Trim().Replace("'", "");
            // Every leading dot is removed, so ".mp3" and "..mp3" are both stored as "mp3".
            string ext = cmbExtension.Text.Trim().TrimStart('.');

            if (txtProfileName.Text == "" || txtLabel.Text.Trim() == "" || cmbCategory.Text == "" || ext == "")
            {
                Module.ShowErrorMsg("Please specify the Profile Name, Label, Category and File Extension !");
                return;
            }

            XmlNode existing = doc.SelectSingleNode("//Profile[@name='" + txtProfileName.Text + "']");
            // A match on the element being edited is allowed so an edit can keep its name. A match
            // on any other element is a clash.
            if (existing != null && existing != profile)
            {
                Module.ShowErrorMsg("A Profile with this Name already exists !");
                return;
            }

            if (profile == null)
            {
                // The new element gets the name attribute and all four children here, so the
                // selects below find them.
                profile = doc.DocumentElement.AppendChild(doc.CreateElement("Profile"));
                profile.Attributes.Append(doc.CreateAttribute("name"));
                foreach (string child in new string[] { "label", "cat", "ext", "ffmpeg_parameters" })
                {
                    profile.AppendChild(doc.CreateElement(child));
                }
            }

            profile.Attributes["name"].Value = txtProfileName.Text;
            profile.SelectSingleNode("label").InnerText = txtLabel.Text.Trim();
            profile.SelectSingleNode("cat").InnerText = cmbCategory.Text;
            profile.SelectSingleNode("ext").InnerText = ext;
            profile.SelectSingleNode("ffmpeg_parameters").InnerText = txtParameters.Text.Trim();
            doc.Save(Module.ProfilesFile);

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
