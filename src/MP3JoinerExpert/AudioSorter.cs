/*
 * Returns a sorted copy of an audio table. An AudioSortRow is built for each row, the list is
 * sorted by their CompareTo, and the rows are copied in that order into a new table with the same
 * schema. The input table is not modified.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
	public class AudioSorter
	{
		public AudioSorter()
		{
		}

		public static DataTable SortAudioDataTable(DataTable dt, string sortmode, bool sortdesc)
		{
			List<AudioSortRow> audioSortRows = new List<AudioSortRow>();
			int num = 0;
			while (num < dt.Rows.Count)
			{
				AudioSortRow audioSortRow = new AudioSortRow(dt.Rows[num], num, sortmode, sortdesc);
				audioSortRows.Add(audioSortRow);
				num++;
			}
			audioSortRows.Sort();
			DataTable dataTable = dt.Clone();
			int sortedIndex = 0;
			while (sortedIndex < audioSortRows.Count)
			{
				DataRow dataRow = audioSortRows[sortedIndex].DataRow;
				// Values are copied into a new row because a DataRow that belongs to one table
				// cannot be added to another.
				DataRow rowCopy = AudioSorter.CopyRow(dataTable, dataRow);
				dataTable.Rows.Add(rowCopy);
				sortedIndex++;
			}
			return dataTable;
		}

		private static DataRow CopyRow(DataTable table, DataRow sourceRow)
		{
			DataRow dataRow = table.NewRow();
			for (int i = 0; i < table.Columns.Count; i++)
			{
				dataRow[i] = sourceRow[i];
			}
			return dataRow;
		}
	}
}
