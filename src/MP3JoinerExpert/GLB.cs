/*
 * One static string field, which stays empty until something assigns it.
 */
namespace MP3JoinerExpert
{
    public class GLB
    {
        public static string URLPurchaseHome = "";
    }
}
