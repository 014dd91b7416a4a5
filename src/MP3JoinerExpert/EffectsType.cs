/*
 * Holds audio effect settings for a join as public fields, with defaults that leave every effect
 * switched off.
 */
namespace MP3JoinerExpert
{
    public class EffectsType
    {
        public bool FadeIn = false;
        public bool FadeOut = false;
        public bool CrossFade = false;
        public string Curve = "tri";
        public bool Normalize = false;
        /// <summary>
        /// Each seconds field starts at -1 rather than 0, so an untouched value differs from an
        /// explicit zero.
        /// </summary>
        public float FadeInSecs = -1;
        public float FadeOutSecs = -1;
        public float CrossFadeSecs = -1;
        public bool AddSilence = false;
        public float AddSilenceSeconds = -1;
        public bool AddSilenceBeginning = true;
    }
}
