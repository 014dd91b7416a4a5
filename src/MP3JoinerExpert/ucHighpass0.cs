/*
 * Gives the highpass editor a static Instance, which each constructor call points at the newest
 * editor.
 */
namespace MP3JoinerExpert
{
    /// <summary>
    /// The highpass editor.
    /// </summary>
    public class ucHighpass0 : ucHighpass
    {
        public static ucHighpass0 Instance = null;

        public ucHighpass0()
        {
            Instance = this;
        }
    }
}
