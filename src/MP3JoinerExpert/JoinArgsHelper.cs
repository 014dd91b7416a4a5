using System.Data;

namespace MP3JoinerExpert
{
    public class JoinArgsHelper
    {
        private DataTable dt;

        public JoinArgsHelper(DataTable dt)
        {
            this.dt = dt;
        }

        public JoinArgs GetJoinArgs(string ext, string ffmpegOutputArgs, string firstPassParameters, string secondPassParameters,
            string videoBitrate, string frameRate, string videoSize, string aspectRatio, bool twoPass, bool deinterlace,
            string audioBitrate, bool vbr, int vbrQuality, string sampleRate, string audioChannels, string volume,
            bool normalize, bool mute, bool copyMetadataFromAudio, bool fadeIn, bool fadeOut, bool crossFade,
            bool crossFadeFirstLastFade, decimal fadeInSeconds, decimal fadeOutSeconds, decimal crossFadeSeconds,
            bool replaceAudio, bool mixAudio, string mixVolume, string mixAudioFile, DrawTextArgs dtf, OverlayArgs oa,
            bool quickJoin, string audioEffectsArgs, int copyMetadataFromAudioIndex, DataTable dtMetadata,
            bool copyMetadataFromAudioFile, string copyMetadataAudioFile, bool metadataID3v2, bool metadataID3v2_3,
            bool addSilence, bool addSilenceBeginning, decimal addSilenceSeconds)
        {
            return new JoinArgs();
        }

        public static string GetNormalizeArgs(string args, string ffmpegOutput)
        {
            return string.Empty;
        }
    }
}
