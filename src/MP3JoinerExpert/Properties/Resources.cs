/*
 * Serves named images as static Bitmap properties. Each getter delegates to Blank, which loads one
 * PNG embedded in the assembly, so a caller asking for add gets the same picture as one asking for
 * delete.
 */
using System.Drawing;

namespace MP3JoinerExpert.Properties
{
    /// <summary>
    /// The program's images. The art is missing: every name serves the same blank placeholder.
    /// </summary>
    public class Resources
    {
        /// <summary>
        /// Each read opens the manifest resource stream and builds a new Bitmap. Reading add twice
        /// therefore gives two distinct objects, and each caller owns the image it receives. The
        /// resource name must be the full embedded name, made of the default namespace, the folder
        /// and the file name.
        /// </summary>
        private static Bitmap Blank
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("MP3JoinerExpert.Properties.blank.png")); }
        }

        public static Bitmap add { get { return Blank; } }
        public static Bitmap add1 { get { return Blank; } }
        public static Bitmap arrow_right_blue { get { return Blank; } }
        public static Bitmap brush21 { get { return Blank; } }
        public static Bitmap cart_icon_b_24 { get { return Blank; } }
        public static Bitmap check { get { return Blank; } }
        public static Bitmap delete { get { return Blank; } }
        public static Bitmap delete1 { get { return Blank; } }
        public static Bitmap document_new { get { return Blank; } }
        public static Bitmap edit { get { return Blank; } }
        public static Bitmap edit1 { get { return Blank; } }
        public static Bitmap exit { get { return Blank; } }
        public static Bitmap exit1 { get { return Blank; } }
        public static Bitmap information { get { return Blank; } }
        public static Bitmap key1 { get { return Blank; } }
        public static Bitmap media_play_green { get { return Blank; } }
        public static Bitmap navigate_down2 { get { return Blank; } }
        public static Bitmap navigate_up2 { get { return Blank; } }
        public static Bitmap refresh { get { return Blank; } }
        public static Bitmap merge_24 { get { return Blank; } }
        public static Bitmap media_pause { get { return Blank; } }
        public static Bitmap disk_blue { get { return Blank; } }
        public static Bitmap brush2 { get { return Blank; } }
    }
}
