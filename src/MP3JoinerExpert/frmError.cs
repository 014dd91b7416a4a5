namespace MP3JoinerExpert
{
    /// <summary>
    /// Shows an error title and its details; OK closes it.
    /// </summary>
    public partial class frmError : CustomForm
    {
        public frmError(string title, string details)
        {
            InitializeComponent();
            Text = Module.AppName;
            lblTitle.Text = title;
            txtDetails.Text = details.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }
    }
}
