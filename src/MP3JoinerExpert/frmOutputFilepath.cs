namespace MP3JoinerExpert
{
    public class frmOutputFilepath : CustomForm
    {
    }
}
