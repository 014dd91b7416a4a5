using System.Collections.Generic;

namespace MP3JoinerExpert
{
    /// <summary>
    /// One option of an encoder or muxer, as ffmpeg's full help lists it.
    /// </summary>
    public class EncoderMuxerParameter
    {
        public enum valueTypeEnum { flagType, intCmbType, intType, stringType, floatType, doubleType, FFMpegFlagType, boolean }

        public string parameter = "";
        public string from = "";
        public string to = "";
        public string sdefault = "";
        public string flagParameter = "";
        public valueTypeEnum valueType;
        public List<int> intCmbValues = new List<int>();
    }
}
