namespace MP3JoinerExpert
{
    public class frmOptions : CustomForm
    {
    }
}
