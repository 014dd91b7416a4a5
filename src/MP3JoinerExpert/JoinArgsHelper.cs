/*
 * Turns a table of files plus the join options into a JoinArgs, which holds an ordered list of
 * ffmpeg command lines and the temp paths they use. GetJoinArgs appends the steps to ja.Args in a
 * fixed order. Each step after the join reads its own temp path and writes the join file again;
 * the matching index field records where that step sits in Args. A step holding [REPLACE_MAXVOL]
 * follows a volumedetect step. GetNormalizeArgs fills in that step's gain from the detect step's
 * printed output.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// Builds the ffmpeg steps of a join from the rows of a list (column videoinfo = FFMPEGInfo).
    /// Step order: per-file normalising (volumedetect, then the gain step), the join with its
    /// filters and metadata, the mix, whole-output normalising, the volume, two-pass encoding.
    /// Quick join is the join alone, copying the streams.
    /// </summary>
    public class JoinArgsHelper
    {
        /// <summary>
        /// Rows are read in order, so row order is the join order. AskJoinFile also reads the first
        /// row, so the dialog needs at least one row.
        /// </summary>
        private DataTable dt;

        /// <summary>
        /// The output file; when empty, a save dialog asks for it. The batch sets its row's file.
        /// </summary>
        public string ExplicitOutputFilepath = "";

        /// <summary>
        /// The form's ExplicitOutputFilepath is copied once, here, so later changes on the form are
        /// not seen by this instance.
        /// </summary>
        public JoinArgsHelper(DataTable dt)
        {
            this.dt = dt;
            if (frmMain.Instance != null)
            {
                ExplicitOutputFilepath = frmMain.Instance.ExplicitOutputFilepath;
            }
        }

        /// <summary>
        /// The video arguments (videoBitrate, frameRate, videoSize, aspectRatio, deinterlace,
        /// replaceAudio, dtf, oa) have no audio meaning and are not used.
        /// </summary>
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
            JoinArgs ja = new JoinArgs();
            // An empty path opens the save dialog, and a cancelled dialog yields "-1".
            ja.JoinFile = ExplicitOutputFilepath != "" ? ExplicitOutputFilepath : AskJoinFile(ext);
            // When cancelled, ja is returned before any step is added, so callers must check
            // JoinFile before running anything.
            if (ja.JoinFile == "-1")
            {
                return ja;
            }
            string join = Quote(ja.JoinFile);

            // outArgs goes into every step that encodes the output, but not into the detect steps,
            // the per-file WAV steps or the quick join.
            string outArgs = " " + ffmpegOutputArgs.Trim();
            // VBR wins over a bitrate: with vbr set, audioBitrate is ignored. For example,
            // vbrQuality 2 adds " -q:a 2".
            if (vbr)
            {
                outArgs += " -q:a " + vbrQuality;
            }
            else if (audioBitrate != "")
            {
                outArgs += " -b:a " + audioBitrate;
            }
            if (sampleRate != "")
            {
                outArgs += " -ar " + sampleRate;
            }
            if (audioChannels != "")
            {
                outArgs += " -ac " + audioChannels;
            }
            string tagArgs = "";
            // Only an .mp3 output gets ID3 options. With ID3v2 unticked, only ID3v1 is written;
            // otherwise ID3v2 is written as version 3 or 4.
            if (ext.ToLower() == ".mp3")
            {
                tagArgs = !metadataID3v2 ? " -id3v2_version 0 -write_id3v1 1" : metadataID3v2_3 ? " -id3v2_version 3" : " -id3v2_version 4";
            }

            List<string> inputs = new List<string>();
            // The sum of the inputs' lengths, before crossfades shorten it or silence lengthens
            // it.
            foreach (DataRow row in dt.Rows)
            {
                FFMPEGInfo fi = (FFMPEGInfo)row["videoinfo"];
                ja.InputAudioFiles.Add(fi.Filepath);
                inputs.Add(fi.Filepath);
                ja.DurationMsecs += fi.DurationMsecs;
            }

            // Metadata comes from an extra input after the audio inputs, its file's tags then its
            // audio stream's (where an Ogg file keeps them), or from the edited tags.
            int metaIndex = quickJoin ? 1 : inputs.Count;
            // copyMetadataFromAudioIndex counts from 1, so 1 picks the first row's file. This is
            // the original path, since it is read before normalising replaces the entries of
            // inputs.
            string metaSource = copyMetadataFromAudio ? inputs[copyMetadataFromAudioIndex - 1] : copyMetadataFromAudioFile ? copyMetadataAudioFile : null;
            string metaArgs = "";
            if (metaSource != null)
            {
                // For example, three inputs give " -map_metadata 3 -map_metadata 3:s:a:0". In a
                // quick join the concat list is input 0, so the extra input is 1.
                metaArgs = " -map_metadata " + metaIndex + " -map_metadata " + metaIndex + ":s:a:0";
            }
            else if (dtMetadata != null && dtMetadata.Columns.Contains("tagname"))
            {
                // Drops every tag of the inputs, then adds each edited tag as name=value with its
                // double quotes escaped.
                metaArgs = " -map_metadata -1";
                foreach (DataRow tag in dtMetadata.Rows)
                {
                    metaArgs += " -metadata " + Quote(tag["tagname"] + "=" + tag["tagvalue"].ToString().Replace("\"", "\\\""));
                }
            }
            // The extra input is placed after the audio inputs in each command that maps it, which
            // matches metaIndex.
            string metaInput = metaSource != null ? " -i " + Quote(metaSource) : "";

            // An MP3 without ID3v2 keeps its tags in ID3v1, which ffmpeg fills only from ID3v2
            // frame names; every step writes them.
            if (tagArgs.Contains("-write_id3v1"))
            {
                // Pairs of a tag name and its frame name: a tag name sits at an even index, and
                // its frame at i + 1.
                string[] frames = { "title", "TIT2", "artist", "TPE1", "album", "TALB", "date", "TDRC", "track", "TRCK", "genre", "TCON" };
                List<KeyValuePair<string, string>> tags = metaSource != null ? new FFMPEGInfo(metaSource).Metadata : new List<KeyValuePair<string, string>>();
                // Edited tags are used only when metaArgs was built from dtMetadata, that is, when
                // it has the tagname column.
                if (metaSource == null && metaArgs != "")
                {
                    foreach (DataRow tag in dtMetadata.Rows)
                    {
                        tags.Add(new KeyValuePair<string, string>(tag["tagname"].ToString(), tag["tagvalue"].ToString()));
                    }
                }
                foreach (KeyValuePair<string, string> tag in tags)
                {
                    // For example, "Artist" lowers to "artist" at index 2 and adds TPE1. A name
                    // not in the table gives -1, whose remainder -1 skips it.
                    int i = Array.IndexOf(frames, tag.Key.ToLower());
                    if (i % 2 == 0)
                    {
                        tagArgs += " -metadata " + Quote(frames[i + 1] + "=" + tag.Value.Replace("\"", "\\\""));
                    }
                }
            }

            // Quick join is a single stream-copying concat-demuxer step: no filters, fades,
            // normalising, mix, volume or passes apply.
            if (quickJoin)
            {
                string list = NewTempFile(ja, ".txt");
                // Each path is single-quoted, and an embedded quote is closed, escaped and
                // reopened, as the concat list syntax needs.
                File.WriteAllLines(list, inputs.ConvertAll(f => "file '" + f.Replace("'", "'\\''") + "'"));
                ja.Args.Add("-hide_banner -y -f concat -safe 0 -i " + Quote(list) + metaInput + " -map 0:a -c copy" + metaArgs + tagArgs + " " + join);
                return ja;
            }

            if (normalize)
            {
                // Two steps per file: volumedetect, then a WAV copy carrying the gain placeholder.
                // inputs[i] then names that WAV, so the join reads the normalised files. For
                // example, two files add four steps before the join.
                for (int i = 0; i < inputs.Count; i++)
                {
                    ja.NormalizeInputFiles.Add(inputs[i]);
                    ja.NormalizeFiles.Add(NewTempFile(ja, ".wav"));
                    ja.Args.Add(VolumeDetect(inputs[i]));
                    ja.Args.Add("-hide_banner -y -i " + Quote(inputs[i]) + " -map 0:a -af volume=[REPLACE_MAXVOL]dB " + Quote(ja.NormalizeFiles[i]));
                    inputs[i] = ja.NormalizeFiles[i];
                }
            }

            // The join: concat, or acrossfade between neighbours (each overlap shortens the output).
            string filter = "";
            int joinedMsecs = ja.DurationMsecs;
            // Chains neighbours. With three inputs and 2 s:
            // [0:a][1:a]acrossfade=d=2[x1];[x1][2:a]acrossfade=d=2, with the last link left open
            // for the filters that follow. The length drops by 2000 ms per overlap, so by 4000 ms
            // here.
            if (crossFade && inputs.Count > 1)
            {
                string prev = "[0:a]";
                for (int i = 1; i < inputs.Count; i++)
                {
                    filter += prev + "[" + i + ":a]acrossfade=d=" + Globals.DecimalToString(crossFadeSeconds) + (i < inputs.Count - 1 ? "[x" + i + "];" : "");
                    prev = "[x" + i + "]";
                }
                joinedMsecs -= (int)(crossFadeSeconds * 1000) * (inputs.Count - 1);
            }
            else
            {
                for (int i = 0; i < inputs.Count; i++)
                {
                    filter += "[" + i + ":a]";
                }
                // For example, two inputs give [0:a][1:a]concat=n=2:v=0:a=1.
                filter += "concat=n=" + inputs.Count + ":v=0:a=1";
            }
            // Fade-out starts are measured from the joined length before silence is added. For
            // example, 60 s with a 3 s fade-out gives st=57 and d=3.
            decimal joinedSecs = joinedMsecs / 1000m;
            if (fadeIn)
            {
                filter += ",afade=t=in:st=0:d=" + Globals.DecimalToString(fadeInSeconds);
            }
            // Fades over the crossfade length at the very start and end, where there is no
            // neighbour to cross into.
            if (crossFade && crossFadeFirstLastFade)
            {
                filter += ",afade=t=in:st=0:d=" + Globals.DecimalToString(crossFadeSeconds)
                    + ",afade=t=out:st=" + Globals.DecimalToString(joinedSecs - crossFadeSeconds, 3) + ":d=" + Globals.DecimalToString(crossFadeSeconds);
            }
            if (fadeOut)
            {
                filter += ",afade=t=out:st=" + Globals.DecimalToString(joinedSecs - fadeOutSeconds, 3) + ":d=" + Globals.DecimalToString(fadeOutSeconds);
            }
            // Effects text joins the same comma-separated chain, so it must be filter syntax.
            if (audioEffectsArgs.Trim() != "")
            {
                filter += "," + audioEffectsArgs.Trim();
            }
            // Set before silence, so the fades above used the unpadded length; padding then adds
            // to it.
            ja.DurationMsecs = joinedMsecs;
            if (addSilence)
            {
                // adelay takes milliseconds and, with all=1, delays every channel; for example,
                // 1.5 s gives 1500. apad pads the end instead.
                filter += addSilenceBeginning ? ",adelay=delays=" + (int)(addSilenceSeconds * 1000) + ":all=1" : ",apad=pad_dur=" + Globals.DecimalToString(addSilenceSeconds);
                ja.DurationMsecs += (int)(addSilenceSeconds * 1000);
            }
            if (mute)
            {
                // Mute keeps the stream but silences it as the chain's last filter.
                filter += ",volume=0";
            }
            string args = "-hide_banner -y";
            foreach (string input in inputs)
            {
                args += " -i " + Quote(input);
            }
            // Every filter above forms one chain ending in the [a] label, and only that label is
            // mapped to the output.
            ja.Args.Add(args + metaInput + " -filter_complex " + Quote(filter + "[a]") + " -map [a]" + metaArgs + outArgs + tagArgs + " " + join);

            if (mixAudio)
            {
                // The index is the position this step takes in Args. The step reads
                // MixAudioFilepath and writes the join file.
                ja.MixAudioArgsIndex = ja.Args.Count;
                ja.MixAudioFilepath = NewTempFile(ja, ext);
                ja.MixAudioJoinFile = mixAudioFile;
                // The mix file is scaled first. duration=first keeps the joined audio's length,
                // and normalize=0 leaves both levels as set.
                ja.MixAudioArgs = "-hide_banner -y -i " + Quote(ja.MixAudioFilepath) + " -i " + Quote(mixAudioFile) + " -filter_complex "
                    + Quote("[1:a]volume=" + VolumeValue(mixVolume) + "[m];[0:a][m]amix=inputs=2:duration=first:normalize=0[a]")
                    + " -map [a]" + outArgs + tagArgs + " " + join;
                ja.Args.Add(ja.MixAudioArgs);
            }

            // Whole-output normalising: after a mix or effects changed the level of the joined audio.
            if (normalize && (mixAudio || audioEffectsArgs.Trim() != ""))
            {
                // Detect and gain both use the same temp path; the gain step encodes into the join
                // file.
                ja.NormalizeTotalArgsIndex = ja.Args.Count;
                ja.NormalizeTotalFilepath = ja.NormalizeFile = NewTempFile(ja, ext);
                ja.NormalizeArgs1 = VolumeDetect(ja.NormalizeTotalFilepath);
                ja.NormalizeArgs2 = "-hide_banner -y -i " + Quote(ja.NormalizeFile) + " -map 0:a -af volume=[REPLACE_MAXVOL]dB" + outArgs + tagArgs + " " + join;
                ja.Args.Add(ja.NormalizeArgs1);
                ja.Args.Add(ja.NormalizeArgs2);
            }

            // An empty volume or "100%" keeps the level and adds no step.
            if (volume != "" && volume != "100%")
            {
                ja.AudioVolumeArgsIndex = ja.Args.Count;
                ja.AudioVolumeFilepath = ja.AudioVolumeFile = NewTempFile(ja, ext);
                ja.AudioVolumeArgs = "-hide_banner -y -i " + Quote(ja.AudioVolumeFile) + " -map 0:a -af volume=" + VolumeValue(volume) + outArgs + tagArgs + " " + join;
                ja.Args.Add(ja.AudioVolumeArgs);
            }

            if (twoPass)
            {
                // The two passes come last and both read TwoPassFilepath. Pass 1 writes only the
                // log to a null output; pass 2 writes the join file.
                ja.FirstPassArgsIndex = ja.Args.Count;
                ja.SecondPassArgsIndex = ja.Args.Count + 1;
                ja.TwoPassFilepath = NewTempFile(ja, ext);
                // The log path is a prefix without an extension. ffmpeg names the first stream's
                // log prefix-0.log, so that name is recorded.
                string log = NewTempFile(ja, "");
                ja.TempFiles.Add(log + "-0.log");
                string pass = "-hide_banner -y -i " + Quote(ja.TwoPassFilepath) + " -map 0:a" + outArgs + tagArgs + " -passlogfile " + Quote(log);
                ja.Args.Add(pass + " " + firstPassParameters + " -pass 1 -f null -");
                ja.Args.Add(pass + " " + secondPassParameters + " -pass 2 " + join);
            }
            return ja;
        }

        /// <summary>
        /// Puts the gain that brings the max_volume printed by volumedetect to 0 dB in place of
        /// [REPLACE_MAXVOL]; string.Empty when the output holds no max_volume.
        /// </summary>
        public static string GetNormalizeArgs(string args, string ffmpegOutput)
        {
            // For example, "max_volume: -4.3 dB" gives a gain of 4.3, so volume=[REPLACE_MAXVOL]dB
            // becomes volume=4.3dB. A positive peak gives a negative gain.
            Match m = Regex.Match(ffmpegOutput, @"max_volume: (-?\d+(\.\d+)?) dB");
            if (!m.Success)
            {
                return string.Empty;
            }
            decimal gain = -decimal.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            // The gain is rounded to one decimal with "." as the mark.
            return args.Replace("[REPLACE_MAXVOL]", Globals.DecimalToString(gain, 1));
        }

        private string AskJoinFile(string ext)
        {
            // Proposes the first row's folder and name with "_joined" and the output extension;
            // for example, a.mp3 becomes a_joined.mp3.
            string first = ((FFMPEGInfo)dt.Rows[0]["videoinfo"]).Filepath;
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.InitialDirectory = Path.GetDirectoryName(first);
                sfd.FileName = Path.GetFileNameWithoutExtension(first) + "_joined" + ext;
                sfd.Filter = "*" + ext + "|*" + ext;
                // "-1" is the cancel marker that GetJoinArgs checks.
                return sfd.ShowDialog() == DialogResult.OK ? sfd.FileName : "-1";
            }
        }

        private static string VolumeDetect(string file)
        {
            // Decodes to a null output, since only the printed volume statistics are wanted.
            return "-hide_banner -i " + Quote(file) + " -map 0:a -af volumedetect -f null -";
        }

        /// <summary>
        /// "150%" becomes 1.5; other forms (1.5, 6dB) go to the volume filter as they are; empty is 1.
        /// </summary>
        private static string VolumeValue(string volume)
        {
            // For example, "150%" gives 1.5 and "50%" gives 0.5. The number is parsed with "." as
            // the decimal mark.
            if (volume.EndsWith("%"))
            {
                return Globals.DecimalToString(decimal.Parse(volume.TrimEnd('%'), CultureInfo.InvariantCulture) / 100);
            }
            return volume != "" ? volume : "1";
        }

        private static string NewTempFile(JoinArgs ja, string ext)
        {
            // A GUID name under Module.TempPath, recorded in ja.TempFiles. Nothing here creates
            // the file.
            string path = Path.Combine(Module.TempPath, Guid.NewGuid().ToString() + ext);
            ja.TempFiles.Add(path);
            return path;
        }

        private static string Quote(string s)
        {
            // Wraps an argument in double quotes for the command line, leaving its content
            // unchanged.
            return "\"" + s + "\"";
        }
    }
}
