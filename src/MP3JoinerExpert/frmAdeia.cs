// STAND-IN: the key check below stands in for the maker's licence service, which is not rebuilt.
// It refuses every key with a message. No key, setting or test makes it accept one.
using System;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// About and registration: the program's name and version, and a registration key field.
    /// </summary>
    public partial class frmAdeia : CustomForm
    {
        public frmAdeia()
        {
            InitializeComponent();
            GradientBackground = true;
            lblAppName.Text = ProductInfo.ProdName;
            lblVersion.Text = "Version " + typeof(frmAdeia).Assembly.GetName().Version.ToString();
            this.Text = "About " + ProductInfo.ProdName;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            Module.ShowErrorMsg("The registration key could not be accepted !");
        }
    }
}
