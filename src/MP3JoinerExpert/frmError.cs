namespace MP3JoinerExpert
{
    public class frmError : CustomForm
    {
        public frmError(string title, string details)
        {
        }
    }
}
