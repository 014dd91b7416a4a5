/*
 * Lets the user give volume either as a percentage or in dB, with two checkboxes kept mutually
 * exclusive; GetVolume turns the active choice into text.
 */
using System;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public partial class ucVolume : UserControl
    {
        public static ucVolume Instance = null;

        public ucVolume()
        {
            InitializeComponent();
            Instance = this;
        }

        /// <summary>
        /// Keeps exactly one box checked. Checking this one clears dB, and unchecking it while dB
        /// is off checks it again. Clearing chkDb fires its handler, which sees this box checked
        /// and does nothing.
        /// </summary>
        private void chkPercentage_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPercentage.Checked && chkDb.Checked)
            {
                chkDb.Checked = false;
            }
            else if (!chkDb.Checked)
            {
                chkPercentage.Checked = true;
            }
        }

        private void chkDb_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDb.Checked && chkPercentage.Checked)
            {
                chkPercentage.Checked = false;
            }
            else if (!chkPercentage.Checked)
            {
                chkDb.Checked = true;
            }
        }

        public string GetVolume()
        {
            string strReturn = "";
            if (chkDb.Checked)
            {//db
                strReturn = Globals.DecimalToString(nudDb.Value,2) + "dB";
            }
            else
            {//percent
                // The percentage is passed on as a ratio, so 50 becomes 0.5.
                strReturn = Globals.DecimalToString(nudPercentage.Value / 100,2);
            }
            return strReturn;
        }
    }
}
