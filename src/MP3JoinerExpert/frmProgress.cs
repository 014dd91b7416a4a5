using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class frmProgress : CustomForm
    {
        public static frmProgress Instance = null;
        public Button btnPause = new Button();
        public Timer timTime = new Timer();
        public ProgressBar progressBar1 = new ProgressBar();
        public Label lblOutputFile = new Label();

        public frmProgress()
        {
            Instance = this;
        }
    }
}
