/*
 * Two message kinds for licence notices, taking the default values 0 and 1.
 */
namespace MP3JoinerExpert
{
    public enum DisplayMessageType1
    {
        License_Expired,
        License_N_Days_Remaining
    }
}
