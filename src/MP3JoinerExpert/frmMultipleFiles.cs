namespace MP3JoinerExpert
{
    /// <summary>
    /// Edit list: the list's paths one a line in txtFiles. The caller reads txtFiles.Lines after OK.
    /// </summary>
    public partial class frmMultipleFiles : CustomForm
    {
        public frmMultipleFiles(bool readOnly, string currentList)
        {
            InitializeComponent();
            txtFiles.ReadOnly = readOnly;
            txtFiles.Text = currentList;
            txtFiles.Select(0, 0);
        }
    }
}
