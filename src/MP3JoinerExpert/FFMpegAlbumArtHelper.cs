namespace MP3JoinerExpert
{
    public class FFMpegAlbumArtHelper
    {
        public static string SameAsInputFile = "[Same as Input File]";
        public static string None = "[None]";

        public bool WriteAlbumArt(string inputAudio, string outputFile)
        {
            return false;
        }

        public bool WriteAlbumArt(string inputAudio, string outputFile, bool customImage, string imageFile)
        {
            return false;
        }

        public string GetAlbumArtImage(string audioFile)
        {
            return None;
        }
    }
}
