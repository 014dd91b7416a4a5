using System;
using System.ComponentModel;

namespace MP3JoinerExpert
{
    public partial class frmMain : CustomForm
    {
        private void bwConvert_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void c6d9fb25e3d8990df492fd6230365f317_Tick(object sender, EventArgs e)
        {
        }

        private void PlaySound()
        {
        }
    }
}
