/*
 * Wraps one row of the audio table so that a list of rows can be sorted. The constructor reads the
 * FFMPEGInfo in the "videoinfo" column and the tag table in "metadata", and takes size and
 * timestamps from the file on disk. CompareTo chooses its key from SortMode, where "f:" modes name
 * a file or stream property and "m:" modes name a metadata tag. It negates the result when
 * SortDescending is set. Text keys go through CompareNumericString, so leading digits order as
 * numbers. RowIndex keeps the row's position in the source table.
 */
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

		/// <summary>
		/// FileInfo.Length throws when the file does not exist, so each row's file must still be on
		/// disk when sorting starts.
		/// </summary>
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

		public int CompareNumericString(string x, string y)
		{
			// Only a leading run of digits is compared numerically, so "9 b" sorts before "10 a".
			// Equal numbers compare as equal regardless of the rest, so "01a" equals "1b". If
			// either string lacks leading digits, or a number overflows a long, an ordinary string
			// comparison is used.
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

		public int CompareTo(AudioSortRow other)
		{
			// Both rows carry the same sort direction, so negating by this row's flag reverses the
			// whole order.
			int sign = 1;
			if (this.SortDescending)
			{
				sign = -1;
			}
			if (this.SortMode == "f:filename")
			{
				return sign * this.CompareNumericString(this.Filename, other.Filename);
			}
			if (this.SortMode == "f:filepath")
			{
				return sign * this.CompareNumericString(this.Filepath, other.Filepath);
			}
			if (this.SortMode == "f:bitrate")
			{
				return sign * this.CompareNumericString(this.Bitrate, other.Bitrate);
			}
			if (this.SortMode == "f:rate")
			{
				return sign * this.CompareNumericString(this.SamplingRate, other.SamplingRate);
			}
			if (this.SortMode == "f:encoder")
			{
				return sign * this.CompareNumericString(this.Encoder, other.Encoder);
			}
			if (this.SortMode == "f:duration")
			{
				// Duration, size and dates compare as their native types and skip the
				// leading-number rule.
				return sign * this.Duration.CompareTo(other.Duration);
			}
			if (this.SortMode == "f:size")
			{
				return sign * this.FileSize.CompareTo(other.FileSize);
			}
			if (this.SortMode == "f:cdate")
			{
				return sign * this.CreationDate.CompareTo(other.CreationDate);
			}
			if (this.SortMode == "f:lmdate")
			{
				return sign * this.LastModificationDate.CompareTo(other.LastModificationDate);
			}
			if (this.SortMode == "f:channels")
			{
				return sign * this.CompareNumericString(this.Channels, other.Channels);
			}
			// An unknown mode without the "m:" prefix makes every pair equal.
			if (!this.SortMode.StartsWith("m:"))
			{
				return 0;
			}
			// "m:Artist" looks up the tag "artist". Tag names match without regard to case, and
			// the first matching row wins.
			string tagName = this.SortMode.Substring(2).ToLower();
			string thisValue = "";
			string otherValue = "";
			if (this.dtMetadata != null)
			{
				int thisIndex = 0;
				while (thisIndex < this.dtMetadata.Rows.Count)
				{
					if (this.dtMetadata.Rows[thisIndex]["tagname"].ToString().ToLower() != tagName)
					{
						thisIndex++;
					}
					else
					{
						thisValue = this.dtMetadata.Rows[thisIndex]["tagvalue"].ToString();
						break;
					}
				}
			}
			if (other.dtMetadata != null)
			{
				int otherIndex = 0;
				while (otherIndex < other.dtMetadata.Rows.Count)
				{
					if (other.dtMetadata.Rows[otherIndex]["tagname"].ToString().ToLower() != tagName)
					{
						otherIndex++;
					}
					else
					{
						otherValue = other.dtMetadata.Rows[otherIndex]["tagvalue"].ToString();
						break;
					}
				}
			}
			// A missing tag or table leaves an empty string, which falls back to string comparison
			// against the other value.
			return sign * this.CompareNumericString(thisValue, otherValue);
		}
	}
}
