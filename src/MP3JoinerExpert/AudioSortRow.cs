using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace MP3JoinerExpert
{
	public class AudioSortRow : IComparable<AudioSortRow>
	{
		public string SortMode;

		public int RowIndex;

		public string Filepath;

		public string Filename;

		public long FileSize;

		public string SamplingRate;

		public string Bitrate;

		public string Channels;

		public string Encoder;

		public DateTime CreationDate;

		public DateTime LastModificationDate;

		public DataTable dtMetadata;

		public DataRow DataRow;

		public int Duration;

		public bool SortDescending;

		public AudioSortRow(DataRow dr, int rindex, string sortmode, bool sortdesc)
		{
			this.SortMode = "";
			this.RowIndex = -1;
			this.Filepath = "";
			this.Filename = "";
			this.FileSize = -1;
			this.SamplingRate = "";
			this.Bitrate = "";
			this.Channels = "";
			this.Encoder = "";
			this.CreationDate = DateTime.Now;
			this.LastModificationDate = DateTime.Now;
			this.dtMetadata = null;
			this.DataRow = null;
			this.Duration = -1;
			this.SortDescending = false;
			this.RowIndex = rindex;
			this.DataRow = dr;
			this.SortMode = sortmode;
			this.SortDescending = sortdesc;
			// Both "videoinfo" and "metadata" must be present in the row. Reading the file size
			// needs the file to exist on disk, or FileInfo.Length throws.
			FFMPEGInfo item = (FFMPEGInfo)dr["videoinfo"];
			this.Filepath = item.Filepath;
			this.Filename = Path.GetFileName(this.Filepath);
			FileInfo fileInfo = new FileInfo(this.Filepath);
			this.FileSize = fileInfo.Length;
			this.CreationDate = fileInfo.CreationTime;
			this.LastModificationDate = fileInfo.LastWriteTime;
			this.SamplingRate = item.AudioSamplingRate;
			this.Channels = item.AudioChannels;
			this.Duration = item.DurationMsecs;
			this.Bitrate = item.AudioBitRate;
			this.Encoder = item.AudioEncoder;
			this.dtMetadata = (DataTable)dr["metadata"];
		}

		/// <summary>
		/// Only the leading digits are compared numerically, so "10 kb/s" sorts after "9 kb/s". If
		/// either value does not start with digits, or the number does not fit in a long, plain
		/// string comparison is used. Values with equal leading numbers, such as "1a" and "1b",
		/// compare as equal.
		/// </summary>
		public int CompareNumericString(string x, string y)
		{
			Regex regex = new Regex("^(\\d+)");
			Match matchX = regex.Match(x);
			Match matchY = regex.Match(y);
			long numberX;
			long numberY;
			if (!matchX.Success || !matchY.Success || !long.TryParse(matchX.Groups[1].Value, out numberX) || !long.TryParse(matchY.Groups[1].Value, out numberY))
			{
				return x.CompareTo(y);
			}
			return numberX.CompareTo(numberY);
		}

		public int CompareTo(AudioSortRow a2)
		{
			AudioSortRow audioSortRow = this;
			int num = 1;
			// The direction and mode come from this row. SortAudioDataTable gives every row the
			// same values, so the ordering stays consistent.
			if (this.SortDescending)
			{
				num = -1;
			}
			if (this.SortMode == "f:filename")
			{
				return num * this.CompareNumericString(audioSortRow.Filename, a2.Filename);
			}
			if (this.SortMode == "f:filepath")
			{
				return num * this.CompareNumericString(audioSortRow.Filepath, a2.Filepath);
			}
			if (this.SortMode == "f:bitrate")
			{
				return num * this.CompareNumericString(audioSortRow.Bitrate, a2.Bitrate);
			}
			if (this.SortMode == "f:rate")
			{
				return num * this.CompareNumericString(audioSortRow.SamplingRate, a2.SamplingRate);
			}
			if (this.SortMode == "f:encoder")
			{
				return num * this.CompareNumericString(audioSortRow.Encoder, a2.Encoder);
			}
			if (this.SortMode == "f:duration")
			{
				return num * audioSortRow.Duration.CompareTo(a2.Duration);
			}
			if (this.SortMode == "f:size")
			{
				return num * audioSortRow.FileSize.CompareTo(a2.FileSize);
			}
			if (this.SortMode == "f:cdate")
			{
				return num * audioSortRow.CreationDate.CompareTo(a2.CreationDate);
			}
			if (this.SortMode == "f:lmdate")
			{
				return num * audioSortRow.LastModificationDate.CompareTo(a2.LastModificationDate);
			}
			if (this.SortMode == "f:channels")
			{
				return num * this.CompareNumericString(audioSortRow.Channels, a2.Channels);
			}
			// An unknown mode makes all rows equal, so the order that results is unspecified.
			if (!this.SortMode.StartsWith("m:"))
			{
				return 0;
			}
			// Tag names are matched case-insensitively, and the first matching tag wins. A file
			// without the tag sorts as an empty string, so it goes first when ascending.
			string tagName = this.SortMode.Substring(2).ToLower();
			string thisValue = "";
			string otherValue = "";
			if (audioSortRow.dtMetadata != null)
			{
				int thisIndex = 0;
				while (thisIndex < audioSortRow.dtMetadata.Rows.Count)
				{
					if (audioSortRow.dtMetadata.Rows[thisIndex]["tagname"].ToString().ToLower() != tagName)
					{
						thisIndex++;
					}
					else
					{
						thisValue = audioSortRow.dtMetadata.Rows[thisIndex]["tagvalue"].ToString();
						break;
					}
				}
			}
			if (a2.dtMetadata != null)
			{
				int otherIndex = 0;
				while (otherIndex < a2.dtMetadata.Rows.Count)
				{
					if (a2.dtMetadata.Rows[otherIndex]["tagname"].ToString().ToLower() != tagName)
					{
						otherIndex++;
					}
					else
					{
						otherValue = a2.dtMetadata.Rows[otherIndex]["tagvalue"].ToString();
						break;
					}
				}
			}
			return num * this.CompareNumericString(thisValue, otherValue);
		}
	}
}
