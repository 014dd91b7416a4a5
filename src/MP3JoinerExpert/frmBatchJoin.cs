using System.Data;

namespace MP3JoinerExpert
{
    public class frmBatchJoin : CustomForm
    {
        public static DataTable dt = new DataTable();
    }
}
