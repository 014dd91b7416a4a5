/*
 * A modal dialog for editing the name/value metadata tags and the album-art choice used for the
 * joined output. The constructor builds the two-column table `dt`, either from the static
 * `dtMetadata` kept by an earlier OK or from tags that `FFMpegMetadata` reads from
 * `AlbumAudioFile`, then fills the grid. Genre rows get a combo box in the value column, and
 * several grid events swap the cell to a combo box whenever a row's name becomes genre. The
 * Validated handlers copy typed text back into the cell and into the shared `lstTagNames` and
 * `lstGenres` lists. OK copies the grid back into `dt`, keeps it in `dtMetadata` and writes the
 * ID3v2 and album-art settings. The Load handler must run before OK, because it adds the two fixed
 * image entries that every `SelectedIndex > 1` test relies on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
	public class frmMetadata : CustomForm
	{
		#region Declarations

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.DataGridView dgMetadata;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbAdd;
		private System.Windows.Forms.ToolStripButton tsbRemove;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ToolStripButton tsbClear;
		private System.Windows.Forms.PictureBox picAlbumArt;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnImageFile;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.GroupBox grpAlbumArt;
		/// <summary>
		/// Index 0 is "Same as Input File" and index 1 is "&lt;Custom Image File&gt;", both added
		/// in the Load handler; every later entry is an image file path.
		/// </summary>
		public System.Windows.Forms.ComboBox cmbImageFile;
		private System.Windows.Forms.CheckBox chkID3v2;
		private System.Windows.Forms.CheckBox chkID3v2_3;
		private System.Windows.Forms.ToolStripButton tsbEditGenres;
		private System.Windows.Forms.ToolStripButton tsbResetGenres;
		private System.Windows.Forms.CheckBox chkAlbumArt;

		/// <summary>
		/// String columns tagname and tagvalue. It is cleared and refilled from the grid on OK.
		/// </summary>
		public DataTable dt = null;

		/// <summary>
		/// Default names offered in the tag-name combo box, in the same order as `str_tagdesc`.
		/// </summary>
		public string[] str_tagnames = null;
		/// <summary>
		/// One description for each entry of `str_tagnames` at the same index, 21 of each.
		/// </summary>
		public string[] str_tagdesc = null;

		/// <summary>
		/// Choices for the name column. It starts with `str_tagnames`, then grows with names found
		/// in the loaded metadata and names the user types.
		/// </summary>
		public List<string> lstTagNames = new List<string>();
		/// <summary>
		/// Genre choices for genre value cells. `LoadGenres` refills it from Genres.txt, then it
		/// grows with genres met in the metadata or typed in the grid.
		/// </summary>
		public List<string> lstGenres = new List<string>();

		/// <summary>
		/// Copied from settings in the constructor and read by the Load handler to choose the first
		/// image entry.
		/// </summary>
		public string AlbumArtImageFile = "";

		/// <summary>
		/// Set whenever either column's combo editor is shown, and cleared by
		/// `cbTagName_Validated`, which does nothing while it is false.
		/// </summary>
		private bool fGridChanged = false;

		private System.ComponentModel.IContainer components = null;
		
		#endregion
		
		#region Constructors

		public frmMetadata()
		{
			InitializeComponent();

			str_tagnames = new string[]{"album", "album_artist", "artist", "comment", "composer", "copyright", "creation_time",
								"date", "disc", "encoder", "encoded_by", "filename", "genre", "language", "performer",
								"publisher", "service_name", "service_provider", "title", "track", "variant_bitrate"};

			// Must come before the grid is filled, because genre rows add their values to
			// `lstGenres` and `LoadGenres` clears that list.
			LoadGenres();
	
			// If Metadata Tags is not set
			if (dtMetadata == null)
			{
				// Fetch metadata from input file
				FFMpegMetadata ffmpegMetadata = new FFMpegMetadata(Properties.Settings.Default.AlbumAudioFile);
				// Each key/value pair from the input file becomes one row, in the order
				// FFMpegMetadata lists them.
				dt = new DataTable("table");
				dt.Columns.Add("tagname");
				dt.Columns.Add("tagvalue");

				for (int i = 0; i < ffmpegMetadata.Metadata.Count; i++)
				{
					DataRow dr = dt.NewRow();
					dr["tagname"] = ffmpegMetadata.Metadata[i].Key;
					dr["tagvalue"] = ffmpegMetadata.Metadata[i].Value;
					dt.Rows.Add(dr);
				}
			}
			else
			{
				// Recall last updated metadata
				dt = dtMetadata;
			}

			// Album Art
			AlbumArtImageFile = Properties.Settings.Default.AlbumArtImageFile;

			// Unbound columns. Their names, colTagName and colTagValue, are how the handlers and
			// OK find the cells.
			dgMetadata.ColumnCount = 2;
			dgMetadata.Columns[0].Name = "colTagName";
			dgMetadata.Columns[0].HeaderText = TranslateHelper.Translate("Tag Name");

			dgMetadata.Columns[1].Name = "colTagValue";
			dgMetadata.Columns[1].HeaderText = TranslateHelper.Translate("Tag Value");

			// Tag names
			for (int i = 0; i < str_tagnames.Length; i++)
				lstTagNames.Add(str_tagnames[i]);


			// Populate datagridview with metadata
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				// Each name cell is a combo box that holds only its own name; the full list from
				// `lstTagNames` is put into the editor when editing starts.
				DataGridViewRow dgvr = new DataGridViewRow();
				DataGridViewComboBoxCell dgvcb_tagname = new DataGridViewComboBoxCell();
				// Names found in the file but not in the defaults become choices for every row.
				if (!lstTagNames.Contains(dt.Rows[i]["tagname"].ToString()))
					lstTagNames.Add(dt.Rows[i]["tagname"].ToString());

				if (!dgvcb_tagname.Items.Contains(dt.Rows[i]["tagname"].ToString()))
					dgvcb_tagname.Items.Add(dt.Rows[i]["tagname"].ToString());

				dgvcb_tagname.Value = dt.Rows[i]["tagname"].ToString();

				// Case-insensitive, so "Genre" and "GENRE" also get a combo box value cell.
				if (dt.Rows[i]["tagname"].ToString().ToLower() == "genre")
				{
					// Genre - Combobox
					DataGridViewComboBoxCell dgvc_tagvalue = new DataGridViewComboBoxCell();
					// A genre from the file that is missing from Genres.txt is added, so it shows
					// in every genre drop-down.
					if (!lstGenres.Contains(dt.Rows[i]["tagvalue"].ToString()))
						lstGenres.Add(dt.Rows[i]["tagvalue"].ToString());

					if (!dgvc_tagvalue.Items.Contains(dt.Rows[i]["tagvalue"].ToString()))
						dgvc_tagvalue.Items.Add(dt.Rows[i]["tagvalue"].ToString());

					dgvc_tagvalue.Value = dt.Rows[i]["tagvalue"].ToString();

					dgvr.Cells.Add(dgvcb_tagname);
					dgvr.Cells.Add(dgvc_tagvalue);
				}
				else
				{
					// Other Tag values - Edit Textbox
					DataGridViewTextBoxCell dgvc_tagvalue = new DataGridViewTextBoxCell();
					dgvc_tagvalue.Value = dt.Rows[i]["tagvalue"].ToString();

					dgvr.Cells.Add(dgvcb_tagname);
					dgvr.Cells.Add(dgvc_tagvalue);
				}

				dgMetadata.Rows.Add(dgvr);
			}

			str_tagdesc = new string[]{"name of the set this work belongs to",
										"main creator of the set/album, if different from artist. e.g. 'Various Artists' for compilation albums.",
										"main creator of the work",
										"any additional description of the file.",
										"who composed the work, if different from artist.",
										"name of copyright holder.",
										"date when the file was created, preferably in ISO 8601.",
										"date when the work was created, preferably in ISO 8601.",
										"number of a subset, e.g. disc in a multi-disc collection.",
										"name/settings of the software/hardware that produced the file.",
										"person/group who created the file.",
										"original name of the file.",
										"genre",
										"main language in which the work is performed, preferably in ISO 639-2 format. Multiple languages can be specified by separating them with commas.",
										"artist who performed the work, if different from artist. E.g for 'Also sprach Zarathustra', artist would be 'Richard Strauss' and performer 'London Philharmonic Orchestra'.",
										"name of the label/publisher.",
										"name of the service in broadcasting (channel name).",
										"name of the service provider in broadcasting.",
										"name of the work.",
										"number of this work in the set, can be in form current/total.",
										"the total bitrate of the bitrate variant that the current stream is part of"
										};

		}

		#endregion
		
		#region Methods
		
		/// <summary>
		/// Local Metadata Tags
		/// </summary>
		public static DataTable dtMetadata = null;

		/// <summary>
		/// Reads Genres.txt from the per-user application data folder under `AppPublisher`. If that
		/// file is missing, it first creates the folder and copies the Genres.txt shipped in the
		/// startup folder. Every line, empty lines included, becomes one genre.
		/// </summary>
		private void LoadGenres()
		{
			// Load Genres
			// - Load Genres from user's AppData folder
			string strPathGenresFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Strings.AppPublisher + "\\Genres.txt";

			// - If Genre file not exists, then copy it from application startup path
			if (!File.Exists(strPathGenresFile))
			{
                if (!Directory.Exists(Path.GetDirectoryName(strPathGenresFile)))
                    Directory.CreateDirectory(Path.GetDirectoryName(strPathGenresFile));
				File.Copy(Application.StartupPath + "\\Genres.txt", strPathGenresFile, true);
			}

			lstGenres.Clear();
			using (StreamReader sr = new StreamReader(strPathGenresFile))
			{
				string strLine = null;
				while ((strLine = sr.ReadLine()) != null)
				{
					lstGenres.Add(strLine);
				}
			}
		}

		/// <summary>
		/// Appends a row named `lstTagNames[0]`, which is "album" with the defaults, and an empty
		/// text value.
		/// </summary>
		private void tsbAdd_Click(object sender, EventArgs e)
		{
			DataGridViewRow dgvr = new DataGridViewRow();
			DataGridViewComboBoxCell dgvcb_tagname = new DataGridViewComboBoxCell();
			if (lstTagNames.Count == 0)
				lstTagNames.Add("");
			dgvcb_tagname.Items.Add(lstTagNames[0]);
			dgvcb_tagname.Value = lstTagNames[0];

			// Other Tag values - Edit Textbox
			DataGridViewTextBoxCell dgvc_tagvalue = new DataGridViewTextBoxCell();
			// The value is a text box cell even for a genre name. CellEnter or CellClick swaps it
			// for a combo box when the row is entered.
			if (lstTagNames[0].ToLower() == "genre")
			{
				if (lstGenres.Count == 0)
					lstGenres.Add("");
				dgvc_tagvalue.Value = lstGenres[0];
			}
			else
			{
				dgvc_tagvalue.Value = "";
			}
			
			dgvr.Cells.Add(dgvcb_tagname);
			dgvr.Cells.Add(dgvc_tagvalue);

			dgMetadata.Rows.Add(dgvr);
		}

		private void tsbRemove_Click(object sender, EventArgs e)
		{
			// Removes only the current row, and only when the grid has rows and one is current.
			if (!(dgMetadata.Rows.Count == 0 || dgMetadata.CurrentRow == null))
				dgMetadata.Rows.Remove(dgMetadata.CurrentRow);
		}

		private void tsbClear_Click(object sender, EventArgs e)
		{
			// Only the grid is emptied; `dt` keeps its rows until OK rebuilds it.
			dgMetadata.Rows.Clear();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Blocks only an enabled album art that points to a path entry (index 2 or above)
			// whose file no longer exists; index 0 and 1 always pass.
			if (chkAlbumArt.Checked && cmbImageFile.SelectedIndex > 1 && !File.Exists(cmbImageFile.SelectedItem.ToString()))
			{
				// Invalid Album Art Image file
				Strings.DisplayMessage("Please specify a valid Album Art Image !");
				return;
			}
			else
			{
				// Write to Settings file
				Properties.Settings.Default.KeepAlbumArt = chkAlbumArt.Checked;
				Properties.Settings.Default.MetadataID3v2 = chkID3v2.Checked;
				Properties.Settings.Default.MetadataID3v2_3 = chkID3v2_3.Checked;
				// The tags in this grid are passed in place of those copied from the audio.
				Properties.Settings.Default.CopyMetadataFromAudio = false;	// Note: We manually supply metadata to override it
				
				// When `dt` came from `dtMetadata`, this clears and refills that same static table
				// in place. Rows keep the grid's order.
				dt.Rows.Clear();
				for (int i=0; i<dgMetadata.Rows.Count; i++)
				{
					DataRow dr = dt.NewRow();
					dr["tagname"] = dgMetadata.Rows[i].Cells["colTagName"].Value.ToString();
					dr["tagvalue"] = dgMetadata.Rows[i].Cells["colTagValue"].Value.ToString();
					dt.Rows.Add(dr);
				}
				// Record local metadata tags
				dtMetadata = dt;


				// KeepAlbumArt above records whether album art is on. With it off, or with no
				// image file chosen, the image setting is stored as SameAsInputFile.
				if (!chkAlbumArt.Checked)
				{
					// Without Album Art Image
					Properties.Settings.Default.AlbumArtImageFile = FFMpegAlbumArtHelper.SameAsInputFile;
				}
				else
				{
					// Index 1, "<Custom Image File>" with no file picked, is stored as
					// `SameAsInputFile`, the same as index 0.
					if (cmbImageFile.SelectedIndex > 1)
					{
						// With Album Art Image
						Properties.Settings.Default.AlbumArtImageFile = cmbImageFile.SelectedItem.ToString();
					}
					else
					{
						Properties.Settings.Default.AlbumArtImageFile = FFMpegAlbumArtHelper.SameAsInputFile;
					}
				}

				// Setting DialogResult closes the modal dialog and returns OK to ShowDialog.
				this.DialogResult = DialogResult.OK;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Finds or seeds Genres.txt in the same way as `LoadGenres`, shows its text in
		/// `frmTextBox` and writes it back only on OK. `lstGenres` is not reloaded here, so edits
		/// appear when the list is next read, at the next construction of this form.
		/// </summary>
		private void tsbEditGenres_Click(object sender, EventArgs e)
		{
			string strPathGenresFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Strings.AppPublisher + "\\Genres.txt";

			if (!File.Exists(strPathGenresFile))
			{
                if (!Directory.Exists(Path.GetDirectoryName(strPathGenresFile)))
                    Directory.CreateDirectory(Path.GetDirectoryName(strPathGenresFile));
				File.Copy(Application.StartupPath + "\\Genres.txt", strPathGenresFile, true);
			}

			string txt = "";
			using (StreamReader sr = new StreamReader(strPathGenresFile))
			{
				txt = sr.ReadToEnd();
			}

			frmTextBox frm = new frmTextBox();
			frm.txtBox.Text = txt;
			frm.Text = TranslateHelper.Translate("Edit Genres");
			if (frm.ShowDialog() == DialogResult.OK)
			{
				using (StreamWriter sw = new StreamWriter(strPathGenresFile))
				{
					sw.Write(frm.txtBox.Text);
				}
			}


		}

		/// <summary>
		/// Overwrites the user's Genres.txt with the shipped copy; like editing, this does not
		/// change the open form's `lstGenres`.
		/// </summary>
		private void tsbResetGenres_Click(object sender, EventArgs e)
		{
			string strPathGenresFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Strings.AppPublisher + "\\Genres.txt";
            if (!Directory.Exists(Path.GetDirectoryName(strPathGenresFile)))
                Directory.CreateDirectory(Path.GetDirectoryName(strPathGenresFile));
			File.Copy(Application.StartupPath + "\\Genres.txt", strPathGenresFile, true);
		}



		/// <summary>
		/// The grid can reuse one combo box editor for many cells. So each time it is shown, both
		/// Validated handlers are removed and only the one for this column is added, which also
		/// keeps a handler from being attached twice.
		/// </summary>
		private void dgMetadata_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// Only genre rows hold a combo box in the value column, so this branch handles genre
			// editing.
			if (e.Control is ComboBox && dgMetadata.CurrentCell.OwningColumn.Name == "colTagValue")
			{
				fGridChanged = true;
				
				ComboBox cb = e.Control as ComboBox;
				cb.BackColor = Color.White;
				// DropDown style lets the user type a genre that is not in the list.
				cb.DropDownStyle = ComboBoxStyle.DropDown;
				cb.Items.Clear();
				for (int i = 0; i < lstGenres.Count; i++)
				{
					cb.Items.Add(lstGenres[i]);
					if (lstGenres[i] == e.Control.Text)
					{
						cb.SelectedIndex = i;
					}
				}

				// The cell's own value wins over the list match, so a value not in `lstGenres`
				// still shows.
				if (dgMetadata.CurrentCell.Value != null)
					cb.Text = dgMetadata.CurrentCell.Value.ToString();

				cb.Validated -= cbGenre_Validated;
				cb.Validated -= cbTagName_Validated;
				cb.Validated += cbGenre_Validated;
            }
			else if (e.Control is ComboBox && dgMetadata.CurrentCell.OwningColumn.Name == "colTagName")
			{
				fGridChanged = true;
				
				ComboBox cb = e.Control as ComboBox;

				cb.Validated -= cbGenre_Validated;
				cb.Validated -= cbTagName_Validated;
				cb.Validated += cbTagName_Validated;

				// The current text is kept before the items are rebuilt and is put back below if
				// the rebuild changed it.
				string text = cb.Text;
				
				cb.DropDownStyle = ComboBoxStyle.DropDown;
				cb.Items.Clear();
				for (int i = 0; i < lstTagNames.Count; i++)
				{
					cb.Items.Add(lstTagNames[i]);
					if (lstTagNames[i] == text)
					{
						cb.SelectedIndex = i;
					}
				}

				// A name missing from `lstTagNames` is appended and selected, so the editor can
				// show it.
				if (!cb.Items.Contains(text))
				{
					cb.Items.Add(text);
					cb.SelectedIndex = cb.Items.Count-1;
				}

				if (cb.Text != text)
				{
					cb.Text = text;
				}

				// The cell's own Items must contain its value for the grid to accept it, so the
				// text is added there too.
				DataGridViewComboBoxCell dgvccb = (DataGridViewComboBoxCell)dgMetadata.CurrentCell;
				if (!dgvccb.Items.Contains(text))
				{
					dgvccb.Items.Add(text);
					dgvccb.Value = text;
				}

			}

		}

		/// <summary>
		/// Detaches itself first, so it runs once for each time `EditingControlShowing` attaches
		/// it. It adds the typed text to the editor, the cell and `lstGenres`, so a new genre, or
		/// even an empty one, is offered in later rows. Unlike the tag-name handler, it does not
		/// check `fGridChanged`.
		/// </summary>
		void cbGenre_Validated(object sender, EventArgs e)
		{
			// Set ComboBox value to the corresponding DataGridViewComboBox cell

			try
			{
				ComboBox cb = (ComboBox)sender;
				cb.Validated -= cbGenre_Validated;

				DataGridViewComboBoxCell dgvcb = (DataGridViewComboBoxCell)dgMetadata.CurrentCell;
				string text = cb.Text;

				int idx = cb.Items.IndexOf(text);
				if (idx < 0)
				{
					cb.Items.Add(text);
					cb.SelectedIndex = cb.Items.Count - 1;
				}
				else
				{
					cb.SelectedIndex = idx;
				}

				// Add to DataGridView specific ComboBox
				int n1 = dgvcb.Items.IndexOf(text);
				if (n1 < 0)
				{
				    dgvcb.Items.Add(text);
				}

				// Add genre to Genres
				if (!lstGenres.Contains(text))
				{
					lstGenres.Add(text);
				}

				dgvcb.Value = text;

				// The value is set before and after EndEdit, so the cell holds the typed text
				// whatever EndEdit commits from the editor.
				dgMetadata.CurrentCell.Value = text;
				dgMetadata.EndEdit();
				dgMetadata.CurrentCell.Value = text;
			}
			finally
			{
				
			}


		}

		/// <summary>
		/// Tag-name counterpart of cbGenre_Validated. New names go into lstTagNames.
		/// </summary>
		void cbTagName_Validated(object sender, EventArgs e)
		{
			// Skips the work unless an editor was shown since the last run; clearing the flag
			// makes one edit produce at most one update.
			if (!fGridChanged)
				return;

			try
			{
				fGridChanged = false;


				ComboBox cb = (ComboBox)sender;
				cb.Validated -= cbTagName_Validated;
				
				DataGridViewComboBoxCell dgvcb = (DataGridViewComboBoxCell)dgMetadata.CurrentCell;
				string text = cb.Text;
				
				int idx = cb.Items.IndexOf(text);
				if (idx < 0)
				{
					cb.Items.Add(text);
					cb.SelectedIndex = cb.Items.Count - 1;
				}
				else
				{
					cb.SelectedIndex = idx;
				}
				
				// Add to DataGridView specific ComboBox
				int n1 = dgvcb.Items.IndexOf(text);
				if (n1 < 0)
				{
				    dgvcb.Items.Add(text);
				}
				
				// Add tagname to TagNames
				if (!lstTagNames.Contains(text))
				{
					// New names become choices for every row's name editor.
					lstTagNames.Add(text);
				}
				
				dgMetadata.CurrentCell.Value = text;
				dgMetadata.EndEdit();
				dgMetadata.CurrentCell.Value = text;
			}
			finally
			{
				
			}

		}


		/*============================
		 
		// Replacing GenreType Cell with another as need proper validation for new event handlers
		 
		 ============================*/
		private void dgMetadata_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// When a name cell is left with the value "genre" (any case), that row's value cell
			// becomes a combo box if it is not one already. The old string value is carried over
			// and added to the cell's items and to `lstGenres`. The cast requires the value to be
			// a string or null.
			if (dgMetadata.Columns[e.ColumnIndex].Name == "colTagName")
			{
				if (e.FormattedValue.ToString().ToLower() == "genre")
				{
					//Create a new Comboxcell to be hosted in this row of this column
					string val = (string)dgMetadata["colTagValue", e.RowIndex].Value;
					DataGridViewComboBoxCell dgvccb = null;
					if (!(dgMetadata["colTagValue", e.RowIndex] is DataGridViewComboBoxCell))
					{
						dgvccb = new DataGridViewComboBoxCell();
						dgMetadata["colTagValue", e.RowIndex] = dgvccb;
					}
					else
					{
						dgvccb = (DataGridViewComboBoxCell)dgMetadata["colTagValue", e.RowIndex];
					}
						
					// Store the value the user has chosen
					if (val != null)
					{
						// Ensure that your combo has the value in its items
						if (!dgvccb.Items.Contains(val))
						{
							dgvccb.Items.Add(val);
							lstGenres.Add(val);
						}
						// Set that value
						dgvccb.Value = val;
					}
				}
			}
		}



		/// <summary>
		/// Does the same swap as CellValidating for a genre row whose value cell is still a text
		/// box, for example a row from `tsbAdd`. It then opens the editor with BeginEdit so the
		/// drop-down is ready at once.
		/// </summary>
		private void dgMetadata_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (dgMetadata["colTagName", e.RowIndex].Value == null)
				return;

			if (dgMetadata["colTagName", e.RowIndex].Value.ToString().ToLower() == "genre")
			{
				if (!(dgMetadata["colTagValue", e.RowIndex] is DataGridViewComboBoxCell))
				{
					string val = (string)dgMetadata["colTagValue", e.RowIndex].Value;
					DataGridViewComboBoxCell dgvccb = new DataGridViewComboBoxCell();
					dgMetadata["colTagValue", e.RowIndex] = dgvccb;
					if (val != null)
					{
						if (!dgvccb.Items.Contains(val))
						{
							dgvccb.Items.Add(val);
						}
						dgvccb.Value = val;
					}
					dgMetadata.BeginEdit(true);
				}
			}
		}

		/// <summary>
		/// Same swap as CellEnter. RowIndex is -1 for a click on the column header, so that case is
		/// skipped here.
		/// </summary>
		private void dgMetadata_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || dgMetadata["colTagName", e.RowIndex].Value == null)
				return;

			if (dgMetadata["colTagName", e.RowIndex].Value.ToString().ToLower() == "genre")
			{
				if (!(dgMetadata["colTagValue", e.RowIndex] is DataGridViewComboBoxCell))
				{
					string val = (string)dgMetadata["colTagValue", e.RowIndex].Value;
					DataGridViewComboBoxCell dgvccb = new DataGridViewComboBoxCell();
					dgMetadata["colTagValue", e.RowIndex] = dgvccb;
					if (val != null)
					{
						if (!dgvccb.Items.Contains(val))
						{
							dgvccb.Items.Add(val);
						}
						dgvccb.Value = val;
					}
					dgMetadata.BeginEdit(true);
				}
			}
		}

		/// <summary>
		/// Grid data errors, such as a combo box value not in its items, are swallowed instead of
		/// thrown.
		/// </summary>
		private void dgMetadata_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
		}





		/// <summary>
		/// Restores the check boxes from settings, then adds the two fixed image entries. A saved
		/// path becomes index 2 and is selected. `None` unchecks album art and disables the group,
		/// even when `KeepAlbumArt` was true. Any other value selects index 0.
		/// </summary>
		private void frmMetadata_Load(object sender, EventArgs e)
		{
			chkID3v2.Checked = Properties.Settings.Default.MetadataID3v2;
			chkID3v2_3.Checked = Properties.Settings.Default.MetadataID3v2_3;
			
			// Album Art
			chkAlbumArt.Checked = Properties.Settings.Default.KeepAlbumArt;
			cmbImageFile.Items.Add(TranslateHelper.Translate("Same as Input File"));
            cmbImageFile.Items.Add(TranslateHelper.Translate("<Custom Image File>"));


			if (AlbumArtImageFile != FFMpegAlbumArtHelper.SameAsInputFile && AlbumArtImageFile != FFMpegAlbumArtHelper.None)
			{
				cmbImageFile.Items.Add(AlbumArtImageFile);
				cmbImageFile.SelectedIndex = cmbImageFile.Items.Count - 1;
			}
			else if (AlbumArtImageFile == FFMpegAlbumArtHelper.None)
			{
				chkAlbumArt.Checked = false;
				grpAlbumArt.Enabled = false;
				cmbImageFile.SelectedIndex = 0;
			}
			else
			{
				cmbImageFile.SelectedIndex = 0;
			}
			// Called directly to load the preview for the entry chosen above.
			cmbImageFile_SelectedIndexChanged(null, null);

		}
		
		
		/// <summary>
		/// Each picked file is appended as a new entry, even when the same path is already listed,
		/// and then selected.
		/// </summary>
		private void btnImageFile_Click(object sender, EventArgs e)
		{
			openFileDialog1.FileName = "";
			openFileDialog1.Filter = "Image Files (*.gif;*.jpg;*.png)|*.gif;*.jpg;*.png|All Files (*.*)|*.*";
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				cmbImageFile.Items.Add(openFileDialog1.FileName);
				cmbImageFile.SelectedIndex = cmbImageFile.Items.Count - 1;
				cmbImageFile_SelectedIndexChanged(null, null);
			}
		}
		
		
		/// <summary>
		/// Index 0 extracts the input file's art once and caches its path in
		/// `SameAsInputAlbumArtImageFile`. A null result is cached as `None`, so later selections
		/// skip extraction and leave the picture as it was. "&lt;Custom Image File&gt;" clears the
		/// picture, and any path entry is loaded through `LoadImage`.
		/// </summary>
		private void cmbImageFile_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cmbImageFile.SelectedIndex == 0)
			{
				// Same as input files album art
				if (string.IsNullOrEmpty(Properties.Settings.Default.SameAsInputAlbumArtImageFile))
				{
					FFMpegAlbumArtHelper ffmpegArt = new FFMpegAlbumArtHelper();
					string strFile = ffmpegArt.GetAlbumArtImage(Properties.Settings.Default.AlbumAudioFile);
					Properties.Settings.Default.SameAsInputAlbumArtImageFile = strFile;
					if (strFile != null)
						picAlbumArt.Image = LoadImage(strFile);
					else
						Properties.Settings.Default.SameAsInputAlbumArtImageFile = FFMpegAlbumArtHelper.None;
				}
				else
				{
					if (Properties.Settings.Default.SameAsInputAlbumArtImageFile != FFMpegAlbumArtHelper.None)
					{
                        picAlbumArt.Image = LoadImage(Properties.Settings.Default.SameAsInputAlbumArtImageFile);
					}
				}
			}
			else if (cmbImageFile.Text == TranslateHelper.Translate("<Custom Image File>"))
			{
				// <Custom Image File> option
				picAlbumArt.Image = null;
			}
			else if (cmbImageFile.Text != TranslateHelper.Translate("<Custom Image File>"))
			{
				picAlbumArt.Image = LoadImage(cmbImageFile.Items[cmbImageFile.SelectedIndex].ToString());
			}
		}

		/// <summary>
		/// A copy of the image in file, so that the file is not kept open; null, and no picture,
		/// when the file is gone or holds no image.
		/// </summary>
		private static Image LoadImage(string file)
		{
			try
			{
				using (Image image = Image.FromFile(file))
				{
					return new Bitmap(image);
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
		
		
		/// <summary>
		/// The album-art controls are usable only while album art is checked.
		/// </summary>
		private void chkAlbumArt_CheckedChanged(object sender, EventArgs e)
		{
			grpAlbumArt.Enabled = chkAlbumArt.Checked;
		}
		
		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout and text come from the form's resources. Rows can be added only through `tsbAdd`,
		/// since AllowUserToAddRows is off. EditOnEnter starts editing when a cell gets focus,
		/// which is what raises `EditingControlShowing`.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMetadata));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.chkID3v2 = new System.Windows.Forms.CheckBox();
			this.chkID3v2_3 = new System.Windows.Forms.CheckBox();
			this.grpAlbumArt = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnImageFile = new System.Windows.Forms.Button();
			this.picAlbumArt = new System.Windows.Forms.PictureBox();
			this.cmbImageFile = new System.Windows.Forms.ComboBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbAdd = new System.Windows.Forms.ToolStripButton();
			this.tsbRemove = new System.Windows.Forms.ToolStripButton();
			this.tsbClear = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbEditGenres = new System.Windows.Forms.ToolStripButton();
			this.tsbResetGenres = new System.Windows.Forms.ToolStripButton();
			this.dgMetadata = new System.Windows.Forms.DataGridView();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.chkAlbumArt = new System.Windows.Forms.CheckBox();
			this.grpAlbumArt.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAlbumArt)).BeginInit();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMetadata)).BeginInit();
			this.SuspendLayout();
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// chkID3v2
			// 
			resources.ApplyResources(this.chkID3v2, "chkID3v2");
			this.chkID3v2.BackColor = System.Drawing.Color.Transparent;
			this.chkID3v2.ForeColor = System.Drawing.Color.DarkBlue;
			this.chkID3v2.Name = "chkID3v2";
			this.chkID3v2.UseVisualStyleBackColor = false;
			// 
			// chkID3v2_3
			// 
			resources.ApplyResources(this.chkID3v2_3, "chkID3v2_3");
			this.chkID3v2_3.BackColor = System.Drawing.Color.Transparent;
			this.chkID3v2_3.ForeColor = System.Drawing.Color.DarkBlue;
			this.chkID3v2_3.Name = "chkID3v2_3";
			this.chkID3v2_3.UseVisualStyleBackColor = false;
			// 
			// grpAlbumArt
			// 
			this.grpAlbumArt.Controls.Add(this.label1);
			this.grpAlbumArt.Controls.Add(this.btnImageFile);
			this.grpAlbumArt.Controls.Add(this.picAlbumArt);
			this.grpAlbumArt.Controls.Add(this.cmbImageFile);
			resources.ApplyResources(this.grpAlbumArt, "grpAlbumArt");
			this.grpAlbumArt.Name = "grpAlbumArt";
			this.grpAlbumArt.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			// 
			// btnImageFile
			// 
			resources.ApplyResources(this.btnImageFile, "btnImageFile");
			this.btnImageFile.Name = "btnImageFile";
			this.btnImageFile.UseVisualStyleBackColor = true;
			this.btnImageFile.Click += new System.EventHandler(this.btnImageFile_Click);
			// 
			// picAlbumArt
			// 
			resources.ApplyResources(this.picAlbumArt, "picAlbumArt");
			this.picAlbumArt.Name = "picAlbumArt";
			this.picAlbumArt.TabStop = false;
			// 
			// cmbImageFile
			// 
			resources.ApplyResources(this.cmbImageFile, "cmbImageFile");
			this.cmbImageFile.FormattingEnabled = true;
			this.cmbImageFile.Name = "cmbImageFile";
			this.cmbImageFile.SelectedIndexChanged += new System.EventHandler(this.cmbImageFile_SelectedIndexChanged);
			// 
			// toolStrip1
			// 
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbAdd,
			this.tsbRemove,
			this.tsbClear,
			this.toolStripSeparator4,
			this.tsbEditGenres,
			this.tsbResetGenres});
			this.toolStrip1.Name = "toolStrip1";
			// 
			// tsbAdd
			// 
			resources.ApplyResources(this.tsbAdd, "tsbAdd");
			this.tsbAdd.Image = global::MP3JoinerExpert.Properties.Resources.add1;
			this.tsbAdd.Name = "tsbAdd";
			this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
			// 
			// tsbRemove
			// 
			resources.ApplyResources(this.tsbRemove, "tsbRemove");
			this.tsbRemove.Image = global::MP3JoinerExpert.Properties.Resources.delete1;
			this.tsbRemove.Name = "tsbRemove";
			this.tsbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
			// 
			// tsbClear
			// 
			resources.ApplyResources(this.tsbClear, "tsbClear");
			this.tsbClear.Image = global::MP3JoinerExpert.Properties.Resources.brush21;
			this.tsbClear.Name = "tsbClear";
			this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// tsbEditGenres
			// 
			resources.ApplyResources(this.tsbEditGenres, "tsbEditGenres");
			this.tsbEditGenres.Image = global::MP3JoinerExpert.Properties.Resources.edit1;
			this.tsbEditGenres.Name = "tsbEditGenres";
			this.tsbEditGenres.Click += new System.EventHandler(this.tsbEditGenres_Click);
			// 
			// tsbResetGenres
			// 
			resources.ApplyResources(this.tsbResetGenres, "tsbResetGenres");
			this.tsbResetGenres.Image = global::MP3JoinerExpert.Properties.Resources.refresh;
			this.tsbResetGenres.Name = "tsbResetGenres";
			this.tsbResetGenres.Click += new System.EventHandler(this.tsbResetGenres_Click);
			// 
			// dgMetadata
			// 
			this.dgMetadata.AllowUserToAddRows = false;
			this.dgMetadata.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.dgMetadata, "dgMetadata");
			this.dgMetadata.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgMetadata.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgMetadata.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgMetadata.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgMetadata.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgMetadata.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgMetadata.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgMetadata.Name = "dgMetadata";
			this.dgMetadata.RowHeadersVisible = false;
			this.dgMetadata.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMetadata_CellClick);
			this.dgMetadata.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMetadata_CellEnter);
			this.dgMetadata.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgMetadata_CellValidating);
			this.dgMetadata.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgMetadata_DataError);
			this.dgMetadata.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgMetadata_EditingControlShowing);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Image = global::MP3JoinerExpert.Properties.Resources.check;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Image = global::MP3JoinerExpert.Properties.Resources.exit;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// chkAlbumArt
			// 
			resources.ApplyResources(this.chkAlbumArt, "chkAlbumArt");
			this.chkAlbumArt.BackColor = System.Drawing.Color.Transparent;
			this.chkAlbumArt.ForeColor = System.Drawing.Color.DarkBlue;
			this.chkAlbumArt.Name = "chkAlbumArt";
			this.chkAlbumArt.UseVisualStyleBackColor = false;
			this.chkAlbumArt.CheckedChanged += new System.EventHandler(this.chkAlbumArt_CheckedChanged);
			// 
			// frmMetadata
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.chkAlbumArt);
			this.Controls.Add(this.chkID3v2);
			this.Controls.Add(this.chkID3v2_3);
			this.Controls.Add(this.grpAlbumArt);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.dgMetadata);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "frmMetadata";
			this.Load += new System.EventHandler(this.frmMetadata_Load);
			this.grpAlbumArt.ResumeLayout(false);
			this.grpAlbumArt.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAlbumArt)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMetadata)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
		
	}
}
