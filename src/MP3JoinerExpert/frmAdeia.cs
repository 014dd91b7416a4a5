namespace MP3JoinerExpert
{
    public class frmAdeia : CustomForm
    {
    }
}
