/*
 * Holds silence-removal settings for a start and a stop phase. Load fills both unit lists, and the
 * getters return each threshold as text, with a dB suffix when that unit is chosen.
 */
using System;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public partial class ucSilenceRemove : UserControl
    {
        /// <summary>
        /// Each constructor call overwrites this, so it refers to the most recently built instance.
        /// </summary>
        public static ucSilenceRemove Instance = null;

        public ucSilenceRemove()
        {
            InitializeComponent();
            Instance = this;
        }

        private void ucSilenceRemove_Load(object sender, EventArgs e)
        {
            // The getters read index 1 as dB, so Amplitude Ratio must stay first.
            this.cmbStartThreshold.Items.Add(TranslateHelper.Translate("Amplitude Ratio"));
            this.cmbStartThreshold.Items.Add("dB");

            this.cmbStopThreshold.Items.Add(TranslateHelper.Translate("Amplitude Ratio"));
            this.cmbStopThreshold.Items.Add("dB");
            
            cmbStartThreshold.SelectedIndex = 0;
            cmbStopThreshold.SelectedIndex = 0;
        }

        public string GetStartThreshold()
        {
            string strReturn = Globals.DecimalToString(nudStartThreshold.Value,2);
            // Index 0, or -1 before Load fills the list, gives a bare number.
            if (cmbStartThreshold.SelectedIndex == 1)
            {//db
                strReturn = strReturn + "dB";
            }
            return strReturn;
        }

        public string GetStopThreshold()
        {
            string strReturn = Globals.DecimalToString(nudStopThreshold.Value,2);
            if (cmbStopThreshold.SelectedIndex == 1)
            {//db
                strReturn = strReturn + "dB";
            }
            return strReturn;
        }
    }
}
