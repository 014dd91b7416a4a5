/*
 * Collects the arguments, file paths, lists and results of one join run in a single mutable object
 * that other code fills in and reads back. It has no methods or checks, and each field is public
 * and starts as an empty list, an empty string, -1, 0 or null.
 */
using System;
using System.Collections.Generic;

namespace MP3JoinerExpert
{
    public class JoinArgs
    {
        public List<String> Args = new List<string>();
        public List<String> NormalizeFiles = new List<string>();
        public List<String> NormalizeInputFiles = new List<string>();
        public List<String> TempFiles = new List<string>();
        /// <summary>
        /// The index fields start at -1, which no list position can equal, so an unset index stays
        /// distinguishable from 0.
        /// </summary>
        public Int32 AudioVolumeArgsIndex = -1;
        public Int32 MixAudioArgsIndex = -1;
        public Int32 NormalizeTotalArgsIndex = -1;
        public Int32 FirstPassArgsIndex = -1;
        public Int32 SecondPassArgsIndex = -1;
        public String AudioVolumeFilepath = "";
        public String MixAudioFilepath = "";
        public String NormalizeTotalFilepath = "";
        public String TwoPassFilepath = "";
        public String JoinArgsWithNoFilter = "";
        public String JoinFileWithNoFilter = "";
        public String AudioVolumeArgs = "";
        public String AudioVolumeArgsNoNormalize = "";
        public String AudioVolumeFile = "";
        public String NormalizeArgs1 = "";
        public String NormalizeArgs2 = "";
        public String NormalizeFile = "";
        public Int32 DurationMsecs = 0;
        public String JoinFile = "";
        public String MixAudioJoinFile = "";
        public String MixAudioArgs = "";
        public List<String> InputAudioFiles = new List<String>();
        public OutputFormatResult OutputFormatResult = null;
    }
}
