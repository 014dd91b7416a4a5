/*
 * Exposes the program name as ProdName, copied from Module.AppName.
 */
namespace MP3JoinerExpert
{
    public class ProductInfo : Module
    {
        /// <summary>
        /// This is copied once when the type initializes, so a later assignment to AppName does not
        /// change ProdName.
        /// </summary>
        public static string ProdName = AppName;
    }
}
