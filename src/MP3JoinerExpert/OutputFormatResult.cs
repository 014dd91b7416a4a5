/*
 * Holds one set of output choices as public fields with no behaviour of their own. Strings start
 * empty rather than null, flags start false and decimal durations start at 0. copyAudioIndex
 * starts at 1, and dtMetadata stays null until a table is assigned. System.Data is imported only
 * for that DataTable.
 */
using System.Data;

namespace MP3JoinerExpert
{
    /// <summary>
    /// The choices of the output-format dialog, kept for a batch join.
    /// </summary>
    public class OutputFormatResult
    {
        public string selectedProfile = "";
        public string selectedProfileCategory = "";
        public string extension = "";
        public string ffmpegParameters = "";
        public string audioVolume = "";
        public string audioBitRate = "";
        public string audioChannels = "";
        public string audioSampleRate = "";
        public bool videoTwoPass;
        public string firstPassArgs = "";
        public string secondPassArgs = "";
        public string additionalArgs = "";
        public bool audioNormalize;
        public bool audioMute;
        public bool copyMetadata;
        public int copyAudioIndex = 1;
        public bool fadeIn;
        /// <summary>
        /// Durations are decimal seconds, so a value such as fadeInSeconds = 2.5 keeps its fraction
        /// exactly.
        /// </summary>
        public decimal fadeInSeconds;
        public bool fadeOut;
        public decimal fadeOutSeconds;
        public bool crossFade;
        public decimal crossFadeSeconds;
        public bool crossFadeFirstLastFade;
        public bool mixAudio;
        public string mixAudioFile = "";
        public string mixVolume = "";
        public string effectsArgs = "";
        public bool quickJoin;
        public bool keepAlbumArt;
        public string albumArtImageFile = "";
        public bool copyMetadataFromAudioFile;
        public string copyMetadataAudioFile = "";
        public bool editMetadata;
        public bool addSilence;
        public decimal addSilenceSeconds;
        public bool addSilenceBeginning;
        public bool VBR;
        public int VBRQuality;
        /// <summary>
        /// DataTable is a reference type, so copying this field to another result shares the same
        /// table and rows instead of duplicating them.
        /// </summary>
        public DataTable dtMetadata;
    }
}
