namespace MP3JoinerExpert
{
    public class frmFileSizeBitrates : CustomForm
    {
    }
}
