namespace MP3JoinerExpert
{
    public class ProcessHelper
    {
        public static bool SuspendProcess(int pid)
        {
            return false;
        }

        public static bool ResumeProcess(int pid)
        {
            return false;
        }
    }
}
