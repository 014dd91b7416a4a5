// The program's user settings, kept per user by ApplicationSettingsBase.
using System.Configuration;

namespace MP3JoinerExpert.Properties
{
    /// <summary>
    /// Every property reads and writes the base indexer under its own name. Its attributes make it
    /// a per-user value whose default is written as text and converted to the property's type on
    /// first read.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Created once when the type initializes and wrapped by Synchronized, so every caller
        /// shares this instance and access through it is locked. Values assigned here carry over to
        /// the next run only after Save is called on this instance.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Each key string must spell the property name exactly, because the indexer finds the
        /// setting by that name. Until a path is saved, this reads the literal text "[Same as Input
        /// File]".
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("[Same as Input File]")]
        public string AlbumArtImageFile
        {
            get { return (string)this["AlbumArtImageFile"]; }
            set { this["AlbumArtImageFile"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string AlbumAudioFile
        {
            get { return (string)this["AlbumAudioFile"]; }
            set { this["AlbumAudioFile"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string CopyMetadataAudioFile
        {
            get { return (string)this["CopyMetadataAudioFile"]; }
            set { this["CopyMetadataAudioFile"] = value; }
        }

        /// <summary>
        /// Defaults written as "True" or "False" are parsed into bool. The getter's cast is an
        /// unboxing, so the stored object has to be a bool.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool CopyMetadataFromAudio
        {
            get { return (bool)this["CopyMetadataFromAudio"]; }
            set { this["CopyMetadataFromAudio"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool CopyMetadataFromAudioFile
        {
            get { return (bool)this["CopyMetadataFromAudioFile"]; }
            set { this["CopyMetadataFromAudioFile"] = value; }
        }

        /// <summary>
        /// The default "1" gives the same starting value as copyAudioIndex in OutputFormatResult.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int CopyMetadataFromAudioIndex
        {
            get { return (int)this["CopyMetadataFromAudioIndex"]; }
            set { this["CopyMetadataFromAudioIndex"] = value; }
        }

        /// <summary>
        /// This is an int, so only whole seconds can be stored; the default "10" reads as 10.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public int EffectPreviewSeconds
        {
            get { return (int)this["EffectPreviewSeconds"]; }
            set { this["EffectPreviewSeconds"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool FadeIn
        {
            get { return (bool)this["FadeIn"]; }
            set { this["FadeIn"] = value; }
        }

        /// <summary>
        /// This is a decimal setting: the text "3" becomes 3m, and a saved value such as 2.5 comes
        /// back unchanged, unlike the int settings.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("3")]
        public decimal FadeInSecondsVal
        {
            get { return (decimal)this["FadeInSecondsVal"]; }
            set { this["FadeInSecondsVal"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool FadeOut
        {
            get { return (bool)this["FadeOut"]; }
            set { this["FadeOut"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("3")]
        public decimal FadeOutSecondsVal
        {
            get { return (decimal)this["FadeOutSecondsVal"]; }
            set { this["FadeOutSecondsVal"] = value; }
        }

        /// <summary>
        /// This is stored as an int rather than a bool, so it can hold values other than 0 and 1;
        /// it reads 0 until written.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int FFMPEG64Bit
        {
            get { return (int)this["FFMPEG64Bit"]; }
            set { this["FFMPEG64Bit"] = value; }
        }

        /// <summary>
        /// Height, Left, Top, Width and WhenFinishedIndex all read -1 until a value is saved.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public int Height
        {
            get { return (int)this["Height"]; }
            set { this["Height"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool KeepAlbumArt
        {
            get { return (bool)this["KeepAlbumArt"]; }
            set { this["KeepAlbumArt"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public int Left
        {
            get { return (int)this["Left"]; }
            set { this["Left"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Maximized
        {
            get { return (bool)this["Maximized"]; }
            set { this["Maximized"] = value; }
        }

        /// <summary>
        /// MetadataID3v2 and MetadataID3v2_3 are two separate flags, and both read true by default.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool MetadataID3v2
        {
            get { return (bool)this["MetadataID3v2"]; }
            set { this["MetadataID3v2"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool MetadataID3v2_3
        {
            get { return (bool)this["MetadataID3v2_3"]; }
            set { this["MetadataID3v2_3"] = value; }
        }

        /// <summary>
        /// The OF string settings default to empty text, so a reader gets "" rather than null
        /// before anything is saved.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OF1stPassParameters
        {
            get { return (string)this["OF1stPassParameters"]; }
            set { this["OF1stPassParameters"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OF2ndPassParameters
        {
            get { return (string)this["OF2ndPassParameters"]; }
            set { this["OF2ndPassParameters"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OFAdditionalParameters
        {
            get { return (string)this["OFAdditionalParameters"]; }
            set { this["OFAdditionalParameters"] = value; }
        }

        /// <summary>
        /// With the defaults, switching on OFAddSilence alone leaves the stored choice at 2 seconds
        /// with OFAddSilenceBeginning already true.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OFAddSilence
        {
            get { return (bool)this["OFAddSilence"]; }
            set { this["OFAddSilence"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OFAddSilenceBeginning
        {
            get { return (bool)this["OFAddSilenceBeginning"]; }
            set { this["OFAddSilenceBeginning"] = value; }
        }

        /// <summary>
        /// The text "2" parses to 2m, so half seconds such as 1.5 can be kept.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("2")]
        public decimal OFAddSilenceSeconds
        {
            get { return (decimal)this["OFAddSilenceSeconds"]; }
            set { this["OFAddSilenceSeconds"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OFAspectRatio
        {
            get { return (string)this["OFAspectRatio"]; }
            set { this["OFAspectRatio"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OFAudioBitrate
        {
            get { return (string)this["OFAudioBitrate"]; }
            set { this["OFAudioBitrate"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OFAudioChannels
        {
            get { return (string)this["OFAudioChannels"]; }
            set { this["OFAudioChannels"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OFAudioEffects
        {
            get { return (bool)this["OFAudioEffects"]; }
            set { this["OFAudioEffects"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OFAudioEffectsArgs
        {
            get { return (string)this["OFAudioEffectsArgs"]; }
            set { this["OFAudioEffectsArgs"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OFAudioNormalize
        {
            get { return (bool)this["OFAudioNormalize"]; }
            set { this["OFAudioNormalize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OFCrossFade
        {
            get { return (bool)this["OFCrossFade"]; }
            set { this["OFCrossFade"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OFCrossFadeFirstLastFade
        {
            get { return (bool)this["OFCrossFadeFirstLastFade"]; }
            set { this["OFCrossFadeFirstLastFade"] = value; }
        }

        /// <summary>
        /// The crossfade length defaults to 3 seconds as a decimal, the same as FadeInSecondsVal
        /// and FadeOutSecondsVal.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("3")]
        public decimal OFCrossFadeSecondsVal
        {
            get { return (decimal)this["OFCrossFadeSecondsVal"]; }
            set { this["OFCrossFadeSecondsVal"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OFDeinterlace
        {
            get { return (bool)this["OFDeinterlace"]; }
            set { this["OFDeinterlace"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OFEditMetadata
        {
            get { return (bool)this["OFEditMetadata"]; }
            set { this["OFEditMetadata"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OFFrameRate
        {
            get { return (string)this["OFFrameRate"]; }
            set { this["OFFrameRate"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OFMixAudio
        {
            get { return (bool)this["OFMixAudio"]; }
            set { this["OFMixAudio"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OFMixAudioFIle
        {
            get { return (string)this["OFMixAudioFIle"]; }
            set { this["OFMixAudioFIle"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OFMixVolume
        {
            get { return (string)this["OFMixVolume"]; }
            set { this["OFMixVolume"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OFMute
        {
            get { return (bool)this["OFMute"]; }
            set { this["OFMute"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OFOverlay
        {
            get { return (bool)this["OFOverlay"]; }
            set { this["OFOverlay"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OFOverlayImageFile
        {
            get { return (string)this["OFOverlayImageFile"]; }
            set { this["OFOverlayImageFile"] = value; }
        }

        /// <summary>
        /// The overlay position is two ints that both start at 0 until values are saved.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int OFOverlayX
        {
            get { return (int)this["OFOverlayX"]; }
            set { this["OFOverlayX"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int OFOverlayY
        {
            get { return (int)this["OFOverlayY"]; }
            set { this["OFOverlayY"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OFQuickJoin
        {
            get { return (bool)this["OFQuickJoin"]; }
            set { this["OFQuickJoin"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OFReplaceAudio
        {
            get { return (bool)this["OFReplaceAudio"]; }
            set { this["OFReplaceAudio"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OFSampleRate
        {
            get { return (string)this["OFSampleRate"]; }
            set { this["OFSampleRate"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OFTwoPass
        {
            get { return (bool)this["OFTwoPass"]; }
            set { this["OFTwoPass"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OFVBR
        {
            get { return (bool)this["OFVBR"]; }
            set { this["OFVBR"] = value; }
        }

        /// <summary>
        /// OFVBRQuality defaults to 4, while the VBRQuality field of OutputFormatResult starts at
        /// 0.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("4")]
        public int OFVBRQuality
        {
            get { return (int)this["OFVBRQuality"]; }
            set { this["OFVBRQuality"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OFVideoBitrate
        {
            get { return (string)this["OFVideoBitrate"]; }
            set { this["OFVideoBitrate"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OFVideoSize
        {
            get { return (string)this["OFVideoSize"]; }
            set { this["OFVideoSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OFVolume
        {
            get { return (string)this["OFVolume"]; }
            set { this["OFVolume"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Price
        {
            get { return (string)this["Price"]; }
            set { this["Price"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SameAsInputAlbumArtImageFile
        {
            get { return (string)this["SameAsInputAlbumArtImageFile"]; }
            set { this["SameAsInputAlbumArtImageFile"] = value; }
        }

        /// <summary>
        /// SelectedProfile and SelectedProfileCategory start empty, the same as the matching fields
        /// of OutputFormatResult.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SelectedProfile
        {
            get { return (string)this["SelectedProfile"]; }
            set { this["SelectedProfile"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SelectedProfileCategory
        {
            get { return (string)this["SelectedProfileCategory"]; }
            set { this["SelectedProfileCategory"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowMsgOnSuccess
        {
            get { return (bool)this["ShowMsgOnSuccess"]; }
            set { this["ShowMsgOnSuccess"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool SortDescendingOrder
        {
            get { return (bool)this["SortDescendingOrder"]; }
            set { this["SortDescendingOrder"] = value; }
        }

        /// <summary>
        /// While this stays empty, Module.TempPath falls back to the system temp folder with its
        /// trailing separator trimmed, so "/tmp/" becomes "/tmp".
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string TempPath
        {
            get { return (string)this["TempPath"]; }
            set { this["TempPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public int Top
        {
            get { return (int)this["Top"]; }
            set { this["Top"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public int WhenFinishedIndex
        {
            get { return (int)this["WhenFinishedIndex"]; }
            set { this["WhenFinishedIndex"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public int Width
        {
            get { return (int)this["Width"]; }
            set { this["Width"] = value; }
        }
    }
}
