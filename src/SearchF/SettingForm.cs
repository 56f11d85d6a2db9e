/*
 * Runs a settings dialog that loads search options, recent-item lists, favourite searches, folder
 * colour rules and external programs into controls and grids, then hands them back through public
 * properties. Callers set the properties before showing the form. Load then fills the remaining
 * grids from the backing lists and from Settings.Instance, and FormClosed copies the colour-rule
 * and program grids back into their lists, so those values are read after the dialog closes. The
 * recent index files, paths and names are re-read from their grids each time their getters run.
 * Index-file synchronisation calls IndexFile.Synchronize on a worker task, tracked by a shared
 * CancellationTokenSource and a tray icon, and afterwards either refreshes the grid or exits the
 * application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SearchF {
	public class SettingForm : Form {
		/// <summary>
		/// Backing list for the recent index file grid. Deletion and the RecentIndexFiles getter
		/// refresh it from the grid, and the sync continuation and VisibleChanged redraw the grid
		/// from it.
		/// </summary>
		private List<string> _recentIndexFiles = new List<string>();
		/// <summary>
		/// Each entry pairs a path with a favourite flag, which the grid shows as a mark in its
		/// first column.
		/// </summary>
		private List<FavoriteText> _recentPaths = new List<FavoriteText>();
		private List<FavoriteText> _recentNames = new List<FavoriteText>();
		/// <summary>
		/// Parallel to _foreColors: pattern i is drawn in colour i. SetFolderPatternAndForeColor
		/// indexes both lists with the same i, so _foreColors must be at least as long as this
		/// list.
		/// </summary>
		private List<string> _folderPatterns = new List<string>();
		private List<Color> _foreColors = new List<Color>();
		private List<SearchProperty> _favoriteSearchProperties = new List<SearchProperty>();
		private List<ProgramProperty> _openingPrograms = new List<ProgramProperty>();
		/// <summary>
		/// Non-null only from the start of a synchronisation until its continuation runs, which
		/// disposes it and sets it back to null so that the next run creates a fresh source.
		/// </summary>
		private CancellationTokenSource tokenSource = null;
		private IContainer components;
		private GroupBox groupBoxSearchType;
		private RadioButton radioButtonRegexp;
		private RadioButton radioButtonEasy;
		private GroupBox groupBoxEasySetting;
		private CheckBox checkBoxIgnoreWidthEasy;
		private CheckBox checkBoxIgnoreCaseEasy;
		private Button buttonOK;
		private Button buttonCancel;
		private Button buttonCreateIndexFile;
		private Button buttonCreateBatchFile;
		private Label label2;
		private TextBox textBoxSearchFolder;
		private Button buttonSelectSearchFolder;
		private Label label3;
		private TextBox textBoxDestIndexFile;
		private Button buttonSelectDestIndexFile;
		private GroupBox groupBoxCreateIndexFile;
		private GroupBox groupBox1;
		private DataGridView dataGridViewRecentIndexFile;
		private CheckBox checkBoxUseLastPath;
		private TabControl tabControlSettings;
		private TabPage tabPageBasic;
		private TabPage tabPageIndexFile;
		private Button buttonClearIndexFile;
		private Button buttonSelectIndexFile;
		private ComboBox comboBoxIndexFile;
		private Label label1;
		private Button buttonSynchronizeIndexFile;
		private NotifyIcon notifyIcon1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem cancelToolStripMenuItem;
		private Button buttonCreateStartUp;
		private Button buttonDeleteStartUp;
		private TabPage tabPageFolder;
		private GroupBox groupBox2;
		private DataGridView dataGridViewRecentPath;
		private ContextMenuStrip contextMenuStrip2;
		private ToolStripMenuItem informationToolStripMenuItem;
		private Button buttonAddRecentIndexFile;
		private Button buttonDeleteRecentPath;
		private Button buttonAddRecentPath;
		private Button buttonDeleteRecentIndexFile;
		private TabPage tabPageView;
		private GroupBox groupBox3;
		private Button buttonSelectColor;
		private Button buttonSelectFolder;
		private DataGridView dataGridViewForeColor;
		private GroupBox groupBoxRegexpSetting;
		private CheckBox checkBoxIgnoreCaseRegexp;
		private Button buttonClearNoIndexFile;
		private TextBox textBoxNoIndexFile;
		private Label label4;
		private CheckBox checkBoxSaveSortedColumn;
		private CheckBox checkBoxSetFocusPathAtStartup;
		private TabPage tabPageFavorite;
		private GroupBox groupBox4;
		private Button buttonDelete;
		private Button buttonChange;
		private Button buttonAdd;
		private Button buttonUpFavoriteSearchSettings;
		private Button buttonDownFavoriteSearchSettings;
		private Label label5;
		private TextBox textBoxFavoriteTitle;
		private Label label6;
		private TextBox textBoxFavoriteSearchPath;
		private Label label7;
		private TextBox textBoxFavoriteSearchName;
		private Label label8;
		private TextBox textBoxFavoriteIndexFile;
		private GroupBox groupBox5;
		private RadioButton radioButtonFavoriteRegexp;
		private RadioButton radioButtonFavoriteEasy;
		private Button buttonClearFavoriteIndexFile;
		private Button buttonSelectFavoriteIndexFile;
		private CheckBox checkBoxFavoriteIgnoreWidth;
		private CheckBox checkBoxFavoriteIgnoreCase;
		private Button buttonClearFavoriteSearchPath;
		private Button buttonEscapeFavoriteSearchPath;
		private Button buttonSelectFavoriteSearchPath;
		private DataGridView dataGridViewFavoriteSearchSettings;
		private DataGridViewTextBoxColumn ColumnFavoriteSearchSettings;
		private ComboBox comboBoxFavoriteSortedDirection;
		private Label label10;
		private Label label9;
		private ComboBox comboBoxFavoriteSortColumnIndex;
		private TabPage tabPageFile;
		private GroupBox groupBox6;
		private DataGridView dataGridViewOpeningPrograms;
		private Button buttonSelectFile;
		private Button buttonDeleteMenu;
		private Button buttonSetMenu;
		private DataGridViewTextBoxColumn ColumnRecentIndexFile;
		private DataGridViewTextBoxColumn ColumnUpdateTime;
		private DataGridViewTextBoxColumn ColumnFolderPattern;
		private DataGridViewTextBoxColumn ColumnForeColor;
		private TabPage tabPageName;
		private GroupBox groupBox7;
		private DataGridView dataGridViewRecentName;
		private Button buttonAddRecentName;
		private Button buttonDeleteRecentName;
		private DataGridViewTextBoxColumn ColumnRecentPathMark;
		private DataGridViewTextBoxColumn ColumnRecentPath;
		private DataGridViewTextBoxColumn ColumnRecentNameMark;
		private DataGridViewTextBoxColumn ColumnRecentName;
		private DataGridViewTextBoxColumn ColumnOpeningProgramPath;
		private DataGridViewTextBoxColumn ColumnOpeningProgramOption;
		private DataGridViewTextBoxColumn ColumnOpeningProgramTitle;
		private DataGridViewCheckBoxColumn ColumnOpeningIsFolder;
		private CheckBox checkBoxNoSearchSubFolder;
		private CheckBox checkBoxFavoriteNoSearchSubFolder;
		private ComboBox comboBoxView;
		private Label label11;
		private Button buttonDownOpeningPrograms;
		private Button buttonUpOpeningPrograms;
		/// <summary>
		/// When the first argument matches the synchronise start-up option, compared
		/// case-insensitively, the unattended sync-and-exit path starts before the remaining setup
		/// lines run.
		/// </summary>
		public SettingForm(string[] args) {
			this.InitializeComponent();
			// The designer leaves the tray icon visible, so it is hidden here and is shown only
			// while a synchronisation runs.
			this.notifyIcon1.Visible = false;
			if (args.Length > 0 && string.Compare(args[0], Program.START_UP_OPTION_SYNCHRONIZE, true) == 0) {
				this.SynchronizeIndexFileAndExit();
			}
			this.dataGridViewForeColor.DefaultCellStyle.BackColor = Properties.Settings.Default.BackColor;
			this.dataGridViewForeColor.DefaultCellStyle.SelectionBackColor = Properties.Settings.Default.SelectionBackColor;

			// Both menu buttons get the shield image, and both handlers go through
			// FileUtility.RunElevated.
			this.buttonSetMenu.Image = FormUtility.GetShieldIcon(true).ToBitmap();
			this.buttonDeleteMenu.Image = FormUtility.GetShieldIcon(true).ToBitmap();
			this.buttonSetMenu.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.buttonDeleteMenu.TextImageRelation = TextImageRelation.ImageBeforeText;
		}

		public string IndexFile {
			get { return this.comboBoxIndexFile.Text; }
			set { this.comboBoxIndexFile.Text = value; }
		}
		/// <summary>
		/// The getter treats anything other than the easy button being checked as Regexp. The
		/// setter also enables the matching option group, and values outside the two cases leave
		/// the controls unchanged.
		/// </summary>
		public SearchType SearchType {
			get {
				if (this.radioButtonEasy.Checked) {
					return SearchType.Easy;
				}
				return SearchType.Regexp;
			}
			set {
				switch (value) {
					case SearchType.Easy:
						this.radioButtonEasy.Checked = true;
						this.groupBoxEasySetting.Enabled = true;
						this.groupBoxRegexpSetting.Enabled = false;
						break;
					case SearchType.Regexp:
						this.radioButtonRegexp.Checked = true;
						this.groupBoxEasySetting.Enabled = false;
						this.groupBoxRegexpSetting.Enabled = true;
						break;
				}
			}
		}
		public bool IgnoreCaseEasy {
			get { return this.checkBoxIgnoreCaseEasy.Checked; }
			set { this.checkBoxIgnoreCaseEasy.Checked = value; }
		}
		public bool IgnoreWidthEasy {
			get { return this.checkBoxIgnoreWidthEasy.Checked; }
			set { this.checkBoxIgnoreWidthEasy.Checked = value; }
		}
		public bool IgnoreCaseRegexp {
			get { return this.checkBoxIgnoreCaseRegexp.Checked; }
			set { this.checkBoxIgnoreCaseRegexp.Checked = value; }
		}
		public bool NoSearchSubFolder {
			get { return this.checkBoxNoSearchSubFolder.Checked; }
			set { this.checkBoxNoSearchSubFolder.Checked = value; }
		}
		public string SearchFolder {
			get { return this.textBoxSearchFolder.Text; }
			set { this.textBoxSearchFolder.Text = value; }
		}
		public string DestIndexFile {
			get { return this.textBoxDestIndexFile.Text; }
			set { this.textBoxDestIndexFile.Text = value; }
		}
		public string NoIndexFile {
			get { return this.textBoxNoIndexFile.Text; }
			set { this.textBoxNoIndexFile.Text = value; }
		}
		public bool UseLastPath {
			get { return this.checkBoxUseLastPath.Checked; }
			set { this.checkBoxUseLastPath.Checked = value; }
		}
		public bool SetFocusPathAtStartup {
			get { return this.checkBoxSetFocusPathAtStartup.Checked; }
			set { this.checkBoxSetFocusPathAtStartup.Checked = value; }
		}
		/// <summary>
		/// The getter rebuilds the list from the grid, dropping empty and duplicate entries, so it
		/// reflects additions and deletions made in the dialog. The setter stores the list and
		/// redraws the grid from it.
		/// </summary>
		public List<string> RecentIndexFiles {
			get {
				this._recentIndexFiles = this.GetRecentIndexFileList();
				return this._recentIndexFiles;
			}
			set {
				this._recentIndexFiles = value;
				this.SetupRecentIndexFileList(this._recentIndexFiles);
			}
		}
		/// <summary>
		/// Works like RecentIndexFiles, but each entry also carries the favourite flag that is read
		/// back from the mark column.
		/// </summary>
		public List<FavoriteText> RecentPaths {
			get {
				this._recentPaths = this.GetRecentPathList();
				return this._recentPaths;
			}
			set {
				this._recentPaths = value;
				this.SetRecentPathList(this._recentPaths);
			}
		}
		public List<FavoriteText> RecentNames {
			get {
				this._recentNames = this.GetRecentNameList();
				return this._recentNames;
			}
			set {
				this._recentNames = value;
				this.SetRecentNameList(this._recentNames);
			}
		}
		/// <summary>
		/// Plain list accessors. FolderPatterns, ForeColors and OpeningPrograms are replaced with
		/// grid contents when the form closes, so read them after it closes.
		/// </summary>
		public List<string> FolderPatterns {
			get { return this._folderPatterns; }
			set { this._folderPatterns = value; }
		}
		public List<SearchProperty> FavoriteSearchProperties {
			get { return this._favoriteSearchProperties; }
			set { this._favoriteSearchProperties = value; }
		}
		public bool SaveSortedColumn {
			get { return this.checkBoxSaveSortedColumn.Checked; }
			set { this.checkBoxSaveSortedColumn.Checked = value; }
		}
		public List<Color> ForeColors {
			get { return this._foreColors; }
			set { this._foreColors = value; }
		}
		/// <summary>
		/// Write-only. It replaces the sort-column choices, and item 0 acts as "no sort column" in
		/// FavoriteSearchPropertiesToForm and FormToSearchProperty. Set it before a favourite is
		/// shown, because assigning a SelectedIndex past the end of the items throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public List<string> ColumnNameList {
			set {
				this.comboBoxFavoriteSortColumnIndex.Items.Clear();
				this.comboBoxFavoriteSortColumnIndex.Items.AddRange(value.ToArray());
			}
		}
		public List<ProgramProperty> OpeningPrograms {
			get { return this._openingPrograms; }
			set { this._openingPrograms = value; }
		}

		/// <summary>
		/// Rebuilds the grid from scratch and skips empty entries. A file that exists shows its
		/// last-write time as text, while a missing file gets an empty time cell but still appears
		/// in the list.
		/// </summary>
		private void SetupRecentIndexFileList(List<string> indexFiles) {
			this.dataGridViewRecentIndexFile.Rows.Clear();
			foreach (string indexFile in indexFiles) {
				if (!string.IsNullOrEmpty(indexFile)) {
					if (File.Exists(indexFile)) {
						FileInfo fi = new FileInfo(indexFile);
						this.dataGridViewRecentIndexFile.Rows.Add(new object[] { indexFile, fi.LastWriteTime.ToString() });
					} else {
						this.dataGridViewRecentIndexFile.Rows.Add(new object[] { indexFile, "" });
					}
				}
			}
		}
		/// <summary>
		/// FavoriteMark[1] marks a favourite and FavoriteMark[0] marks a plain entry.
		/// GetRecentPathList, the painting handler and the click toggle all rely on these two
		/// indexes.
		/// </summary>
		private void SetRecentPathList(List<FavoriteText> recentPaths) {
			this.dataGridViewRecentPath.Rows.Clear();
			foreach (FavoriteText favoriteText in recentPaths) {
				if (!string.IsNullOrEmpty(favoriteText.Text)) {
					string mark = favoriteText.IsFavorite ? Properties.Settings.Default.FavoriteMark[1] : Properties.Settings.Default.FavoriteMark[0];
					this.dataGridViewRecentPath.Rows.Add(new object[] { mark, favoriteText.Text });
				}
			}
		}
		private void SetRecentNameList(List<FavoriteText> recentNames) {
			this.dataGridViewRecentName.Rows.Clear();
			foreach (FavoriteText favoriteText in recentNames) {
				if (!string.IsNullOrEmpty(favoriteText.Text)) {
					string mark = favoriteText.IsFavorite ? Properties.Settings.Default.FavoriteMark[1] : Properties.Settings.Default.FavoriteMark[0];
					this.dataGridViewRecentName.Rows.Add(new object[] { mark, favoriteText.Text });
				}
			}
		}
		/// <summary>
		/// Reads the cell by column name and keeps the first occurrence of each path. A null cell
		/// value becomes null through ?. and is skipped along with empty text.
		/// </summary>
		private List<string> GetRecentIndexFileList() {
			List<string> indexFiles = new List<string>();
			foreach (DataGridViewRow row in this.dataGridViewRecentIndexFile.Rows) {
				string indexFile = row.Cells["ColumnRecentIndexFile"].Value?.ToString();
				if (!string.IsNullOrEmpty(indexFile) && !indexFiles.Contains(indexFile)) {
					indexFiles.Add(indexFile);
				}
			}
			return indexFiles;
		}
		/// <summary>
		/// Only a mark equal to FavoriteMark[1] reads as a favourite, and any other text, including
		/// null, reads as plain. The duplicate check uses FavoriteText's own equality through
		/// List.Contains.
		/// </summary>
		private List<FavoriteText> GetRecentPathList() {
			List<FavoriteText> recentPaths = new List<FavoriteText>();
			foreach (DataGridViewRow row in this.dataGridViewRecentPath.Rows) {
				string path = row.Cells["ColumnRecentPath"].Value?.ToString();
				bool isFavorite = row.Cells["ColumnRecentPathMark"].Value?.ToString() == Properties.Settings.Default.FavoriteMark[1];
				if (!string.IsNullOrEmpty(path)) {
					FavoriteText favoriteText = new FavoriteText() { Text = path, IsFavorite = isFavorite };
					if (!recentPaths.Contains(favoriteText)) {
						recentPaths.Add(favoriteText);
					}
				}
			}
			return recentPaths;
		}
		/// <summary>
		/// Same reading rules as GetRecentPathList, applied to the name grid and its mark column.
		/// </summary>
		private List<FavoriteText> GetRecentNameList() {
			List<FavoriteText> recentNames = new List<FavoriteText>();
			foreach (DataGridViewRow row in this.dataGridViewRecentName.Rows) {
				string name = row.Cells["ColumnRecentName"].Value?.ToString();
				bool isFavorite = row.Cells["ColumnRecentNameMark"].Value?.ToString() == Properties.Settings.Default.FavoriteMark[1];
				if (!string.IsNullOrEmpty(name)) {
					FavoriteText favoriteText = new FavoriteText() { Text = name, IsFavorite = isFavorite };
					if (!recentNames.Contains(favoriteText)) {
						recentNames.Add(favoriteText);
					}
				}
			}
			return recentNames;
		}

		/// <summary>
		/// Keeps exactly one of the two option groups enabled. It also fires when the SearchType
		/// setter checks a radio button, because checking one button unchecks the other.
		/// </summary>
		private void radioButtonEasy_CheckedChanged(object sender, EventArgs e) {
			if (this.radioButtonEasy.Checked) {
				this.groupBoxEasySetting.Enabled = true;
				this.groupBoxRegexpSetting.Enabled = false;
			} else {
				this.groupBoxEasySetting.Enabled = false;
				this.groupBoxRegexpSetting.Enabled = true;
			}
		}

		/// <summary>
		/// The chosen folder is stored after FileUtility.GetUNCPath has converted it.
		/// </summary>
		private void buttonSelectSearchFolder_Click(object sender, EventArgs e) {
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			if (fbd.ShowDialog() == DialogResult.OK) {
				this.textBoxSearchFolder.Text = FileUtility.GetUNCPath(fbd.SelectedPath);
			}
		}

		/// <summary>
		/// The filter offers only the compressed index-file extension taken from the IndexFile
		/// constants.
		/// </summary>
		private void buttonSelectDestIndexFile_Click(object sender, EventArgs e) {
			SaveFileDialog sfd = new SaveFileDialog {
				FileName = "",
				Filter = $"{SearchF.IndexFile.FILE_TYPE}|*{SearchF.IndexFile.INDEX_FILE_EXTENSION_COMPRESSION}"
			};
			if (sfd.ShowDialog() == DialogResult.OK) {
				this.textBoxDestIndexFile.Text = sfd.FileName;
			}
		}

		/// <summary>
		/// The recent-path grid is filled from Settings.Instance.RecentPaths rather than from
		/// _recentPaths. The colour-rule and program grids are appended to, not cleared, so each
		/// list appears once only because Load runs once per form.
		/// </summary>
		private void SettingForm_Load(object sender, EventArgs e) {
			if (this.radioButtonEasy.Checked) {
				this.groupBoxEasySetting.Enabled = true;
			} else {
				this.groupBoxEasySetting.Enabled = false;
			}
			this.SetRecentPathList(Settings.Instance.RecentPaths);
			this.SetIndexFileList();
			this.SetFolderPatternAndForeColor();
			this.SetOpeningPrograms();
			this.SetFavoriteTitleTable();
		}

		/// <summary>
		/// Runs on every close, whether OK or Cancel, and replaces the colour-rule and program
		/// lists with whatever the grids hold.
		/// </summary>
		private void SettingForm_FormClosed(object sender, FormClosedEventArgs e) {
			this.GetFolderPatternAndForeColor();
			this.GetOpeningPrograms();
		}

		/// <summary>
		/// Activates the form first so that it is in front when the box appears. This matters when
		/// the call comes from the synchronisation continuation rather than from a click.
		/// </summary>
		private void ShowMessage(string s) {
			this.Activate();
			MessageBox.Show(s);
		}

		/// <summary>
		/// Writes one title row per favourite in list order, so row index equals list index.
		/// Change, Delete, Up and Down depend on this.
		/// </summary>
		private void SetFavoriteTitleTable() {
			this.dataGridViewFavoriteSearchSettings.Rows.Clear();
			foreach (SearchProperty searchProperty in this._favoriteSearchProperties) {
				this.dataGridViewFavoriteSearchSettings.Rows.Add(new object[] { searchProperty.Title });
			}
		}
		/// <summary>
		/// Precondition: _foreColors needs an entry for every pattern, or indexing it throws.
		/// Colours are written as HTML text so that RowPrePaint and GetFolderPatternAndForeColor
		/// can parse them back.
		/// </summary>
		private void SetFolderPatternAndForeColor() {
			for (int i = 0; i < this._folderPatterns.Count; i++) {
				this.dataGridViewForeColor.Rows.Add(new object[] { this._folderPatterns[i], ColorTranslator.ToHtml(this._foreColors[i]) });
			}
		}
		/// <summary>
		/// RowCount - 1 skips the new-row placeholder at the bottom of the grid. Rows whose pattern
		/// or colour cell is null are dropped. A colour text that FromHtml cannot parse falls back
		/// to black after the pattern has already been added, so the two lists stay the same
		/// length. For example, rows ("C:\a", "#FF0000") and ("C:\b", null) give one pattern and
		/// one colour.
		/// </summary>
		private void GetFolderPatternAndForeColor() {
			this._folderPatterns = new List<string>();
			this._foreColors = new List<Color>();
			for (int i = 0; i < this.dataGridViewForeColor.RowCount - 1; i++) {
				object folderPattern = this.dataGridViewForeColor.Rows[i].Cells["ColumnFolderPattern"].Value;
				if (folderPattern != null) {
					try {
						object foreColorHtml = this.dataGridViewForeColor.Rows[i].Cells["ColumnForeColor"].Value;
						if (foreColorHtml == null) {
							continue;
						}
						this._folderPatterns.Add(folderPattern.ToString());
						this._foreColors.Add(ColorTranslator.FromHtml(foreColorHtml.ToString()));
					} catch (Exception) {
						this._foreColors.Add(Color.Black);
					}
				}
			}

		}
		/// <summary>
		/// Cells are added in column order: path, option, title, folder flag.
		/// </summary>
		private void SetOpeningPrograms() {
			for (int i = 0; i < this._openingPrograms.Count; i++) {
				this.dataGridViewOpeningPrograms.Rows.Add(new object[] { this._openingPrograms[i].ProgramPath, this._openingPrograms[i].Option, this._openingPrograms[i].Title, this._openingPrograms[i].ForFolder });
			}
		}
		/// <summary>
		/// Skips the new-row placeholder as GetFolderPatternAndForeColor does. Rows without a path
		/// are dropped, a missing option or title becomes an empty string, and an untouched check
		/// box becomes false.
		/// </summary>
		private void GetOpeningPrograms() {
			this._openingPrograms = new List<ProgramProperty>();
			for (int i = 0; i < this.dataGridViewOpeningPrograms.RowCount - 1; i++) {
				object programPath = this.dataGridViewOpeningPrograms.Rows[i].Cells["ColumnOpeningProgramPath"].Value;
				if (programPath != null) {
					object option = this.dataGridViewOpeningPrograms.Rows[i].Cells["ColumnOpeningProgramOption"].Value ?? "";
					object title = this.dataGridViewOpeningPrograms.Rows[i].Cells["ColumnOpeningProgramTitle"].Value ?? "";
					object forFolder = this.dataGridViewOpeningPrograms.Rows[i].Cells["ColumnOpeningIsFolder"].Value ?? false;
					this._openingPrograms.Add(new ProgramProperty() {
						ProgramPath = programPath.ToString(),
						Option = option.ToString(),
						Title = title.ToString(),
						ForFolder = (bool)forFolder
					});
				}
			}
		}

		/// <summary>
		/// Requires an existing search folder and a non-empty destination, then opens the creation
		/// form modelessly with the folder, the destination and the NoIndexFile text.
		/// </summary>
		private void buttonCreateIndexFile_Click(object sender, EventArgs e) {
			if (!Directory.Exists(this.SearchFolder)) {
				MessageBox.Show("検索するフォルダーが存在しません。");
				return;
			}
			if (this.DestIndexFile == "") {
				MessageBox.Show("作成するインデックスファイルが設定されていません。");
				return;
			}
			new CreateIndexFileForm(this.SearchFolder, this.DestIndexFile, this.NoIndexFile).Show();
		}

		/// <summary>
		/// Applies the same checks as index creation, then writes a one-line batch file that runs
		/// this program with the folder and destination as quoted arguments.
		/// </summary>
		private void buttonCreateBatchFile_Click(object sender, EventArgs e) {
			if (!Directory.Exists(this.SearchFolder)) {
				MessageBox.Show("検索するフォルダーが存在しません。");
				return;
			}
			if (this.DestIndexFile == "") {
				MessageBox.Show("作成するインデックスファイルが設定されていません。");
				return;
			}
			SaveFileDialog sfd = new SaveFileDialog {
				FileName = SearchF.IndexFile.DEFAULT_BAT_FILE_NAME,
				Filter = "バッチファイル|*.bat"
			};
			if (sfd.ShowDialog() == DialogResult.OK) {
				using (StreamWriter sw = new StreamWriter(sfd.FileName, false, Encoding.GetEncoding("Shift_JIS"))) {
					// A single trailing backslash is doubled, because in the batch line "C:\data\"
					// the \" would be read as an escaped quote by Windows argument parsing. In a
					// Regex.Replace replacement the backslash is literal, so the one matched
					// backslash becomes two: C:\data\ becomes C:\data\\.
					sw.WriteLine(string.Format("\"{0}\" \"{1}\" \"{2}\"", Assembly.GetEntryAssembly().Location, Regex.Replace(this.SearchFolder, @"\\$", @"\\"), this.DestIndexFile));
				}
			}
		}

		/// <summary>
		/// Only column 1, the update time, gets custom ordering. Both cell texts are parsed back to
		/// DateTime and the sign of their tick difference gives -1, 0 or 1, so 10:00 against 09:30
		/// yields 1.
		/// </summary>
		private void dataGridViewRecentIndexFile_SortCompare(object sender, DataGridViewSortCompareEventArgs e) {
			if (e.Column.Index == 1) {
				e.SortResult = Math.Sign((DateTime.Parse(e.CellValue1.ToString()) - DateTime.Parse(e.CellValue2.ToString())).Ticks);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Fills the drop-down from Settings.Instance.RecentIndexFiles, not from _recentIndexFiles,
		/// and skips empty entries.
		/// </summary>
		private void SetIndexFileList() {
			this.comboBoxIndexFile.Items.Clear();
			foreach (string indexFile in Settings.Instance.RecentIndexFiles) {
				if (!string.IsNullOrEmpty(indexFile)) {
					this.comboBoxIndexFile.Items.Add(indexFile);
				}
			}
		}

		private void buttonSelectIndexFile_Click(object sender, EventArgs e) {
			OpenFileDialog ofd = new OpenFileDialog {
				FileName = "",
				Filter = $"{SearchF.IndexFile.FILE_TYPE}|*{SearchF.IndexFile.INDEX_FILE_EXTENSION_COMPRESSION}"
			};
			if (ofd.ShowDialog() == DialogResult.OK) {
				this.comboBoxIndexFile.Text = ofd.FileName;
			}
		}

		private void buttonClearIndexFile_Click(object sender, EventArgs e) {
			this.comboBoxIndexFile.Text = "";
		}

		private void buttonSynchronizeIndexFile_Click(object sender, EventArgs e) {
			this.SynchronizeIndexFile();
		}
		/// <summary>
		/// The worker runs the synchronisation while the tray icon, through its cancel menu item,
		/// lets the user stop it. Completion is handled by a continuation on the caller's
		/// synchronisation context.
		/// </summary>
		public void SynchronizeIndexFile() {
			this.notifyIcon1.Visible = true;
			// An existing source is reused, so a cancel from the tray menu reaches whichever run
			// is using it.
			if (this.tokenSource == null) {
				this.tokenSource = new CancellationTokenSource();
			}
			CancellationToken token = this.tokenSource.Token;
			// The token is also passed to Task.Run. If cancellation was requested before the task
			// starts, the delegate never runs, but the continuation still does because it is
			// registered without continuation options.
			Task.Run(() => {
				this.SynchronizeRecentIndexFiles(token);
			}, token).ContinueWith(t => {
				// Disposing and clearing the source here lets the next click start a fresh run.
				// The grid is then redrawn from _recentIndexFiles to show new timestamps, and the
				// message depends only on whether cancellation was requested.
				this.tokenSource?.Dispose();
				this.tokenSource = null;
				this.notifyIcon1.Visible = false;
				this.Invoke((Action)(() => {
					this.SetupRecentIndexFileList(this._recentIndexFiles);
					if (token.IsCancellationRequested) {
						this.ShowMessage("インデックスファイルの同期を中止しました。");
					} else {
						this.ShowMessage("インデックスファイルの同期が完了しました。");
					}
				}));
			}, TaskScheduler.FromCurrentSynchronizationContext());
		}
		/// <summary>
		/// Unattended start-up path: load settings, wait, synchronise, then end the whole
		/// application.
		/// </summary>
		public void SynchronizeIndexFileAndExit() {
			Settings.Load();
			// Blocks the calling thread for one minute per unit of WaitTimeToSynchronize, so a
			// value of 5 waits 300000 ms in total, and 0 or a negative value skips the wait.
			for (int i = 0; i < Settings.Instance.WaitTimeToSynchronize; i++) {
				Thread.Sleep(60000);
			}
			this.notifyIcon1.Visible = true;
			if (this.tokenSource == null) {
				this.tokenSource = new CancellationTokenSource();
			}
			CancellationToken token = this.tokenSource.Token;
			Task.Run(() => {
				this.SynchronizeRecentIndexFiles(token);
			}, token).ContinueWith(t => {
				this.tokenSource.Dispose();
				this.tokenSource = null;
				this.notifyIcon1.Visible = false;
				// Only a cancellation is reported. A finished run ends silently, and
				// Application.Exit runs in both cases.
				if (token.IsCancellationRequested) {
					this.ShowMessage("インデックスファイルの同期を中止しました。");
				}
				Application.Exit();
			}, TaskScheduler.FromCurrentSynchronizationContext());
		}
		/// <summary>
		/// Runs on the worker thread and touches no controls. It passes the list held by
		/// Settings.Instance, not the one edited in the grid.
		/// </summary>
		public void SynchronizeRecentIndexFiles(CancellationToken token) {
			SearchF.IndexFile.Synchronize(Settings.Instance.RecentIndexFiles, token);
		}
		/// <summary>
		/// Does nothing when no synchronisation is running, because the source is null then.
		/// </summary>
		private void cancelToolStripMenuItem_Click(object sender, EventArgs e) {
			this.tokenSource?.Cancel();
		}

		/// <summary>
		/// The wait is saved and the startup entry registered only after OK with text that
		/// int.TryParse accepts. Cancel, or text that does not parse, returns before registering.
		/// </summary>
		private void buttonCreateStartUp_Click(object sender, EventArgs e) {
			InputForm f = new InputForm("同期処理までの待ち時間（分）を入力してください。", null) { Value = Settings.Instance.WaitTimeToSynchronize.ToString() };
			if (f.ShowDialog() == DialogResult.OK) {
				if (int.TryParse(f.Value, out int time)) {
					Settings.Instance.WaitTimeToSynchronize = time;
					Settings.Save();
				} else {
					MessageBox.Show("待ち時間が不正です。", Application.ProductName);
					return;
				}
			} else {
				return;
			}
			FileUtility.AddStartup(Program.START_UP_OPTION_SYNCHRONIZE);
			MessageBox.Show("インデックスファイルの同期処理をスタートアップに登録しました。", Application.ProductName);
		}
		private void buttonDeleteStartUp_Click(object sender, EventArgs e) {
			// The shortcut path is the Startup folder plus the entry assembly's file name with
			// ".lnk" in place of its extension, so SearchF.exe maps to SearchF.lnk. File.Delete
			// does not throw for a missing file, so the message appears either way.
			File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Startup) + @"\" + Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location) + ".lnk");
			MessageBox.Show("インデックスファイルの同期処理をスタートアップから削除しました。", Application.ProductName);
		}

		/// <summary>
		/// Shows name, update time and size for the selected index file. The size uses integer
		/// division, so 2047 bytes shows as 1 KB.
		/// </summary>
		private void informationToolStripMenuItem_Click(object sender, EventArgs e) {
			if (this.dataGridViewRecentIndexFile.CurrentRow == null) {
				return;
			}
			// SelectedRows[0] is the clicked row, because the right-click handler moved the
			// current cell there and the grid uses full-row, single selection.
			string indexFile = this.dataGridViewRecentIndexFile.SelectedRows[0].Cells[0].Value.ToString();
			if (File.Exists(indexFile)) {
				FileInfo fi = new FileInfo(indexFile);
				DateTime lastWriteTime = fi.LastWriteTime;
				StringBuilder sb = new StringBuilder();
				sb.AppendLine(string.Format("ファイル名: {0}", Path.GetFileNameWithoutExtension(indexFile)));
				sb.AppendLine(string.Format("更新日時: {0}", lastWriteTime.ToString()));
				sb.AppendLine(string.Format("ファイルサイズ: {0} KB", (fi.Length / 1024).ToString()));
				// The merged copy is looked for under the same name in
				// IndexFile.GetParentTempDirectory, with INDEX_FILE_EXTENSION. Counts are shown
				// only when the temp copy is at least as new as the index file; otherwise a "not
				// synchronised" line is shown. Without a merged file only the basic lines appear.
				string tempFile = Path.Combine(SearchF.IndexFile.GetParentTempDirectory(), Path.GetFileName(indexFile));
				string mergedFile = Path.ChangeExtension(tempFile, SearchF.IndexFile.INDEX_FILE_EXTENSION);
				if (File.Exists(mergedFile)) {
					if (File.GetLastWriteTime(tempFile) >= lastWriteTime) {
						int numberOfFile = 0;
						int numberOfFolder = 0;
						using (StreamReader sr = new StreamReader(mergedFile, Encoding.GetEncoding("Shift_JIS"))) {
							// Each record is a header line, a file-count line followed by that
							// many lines, then a folder-count line followed by that many lines. A
							// record of header, "2", two lines, "1", one line adds 2 files and 1
							// folder. A count line that does not parse adds nothing and skips no
							// lines.
							while (sr.ReadLine() != null) {
								if (int.TryParse(sr.ReadLine(), out int nof)) {
									numberOfFile += nof;
									for (int i = 0; i < nof; i++) {
										sr.ReadLine();
									}
								}
								if (int.TryParse(sr.ReadLine(), out int nod)) {
									numberOfFolder += nod;
									for (int i = 0; i < nod; i++) {
										sr.ReadLine();
									}
								}
							}
						}
						sb.AppendLine(string.Format("インデックスされているファイル数: {0}", numberOfFile.ToString()));
						sb.AppendLine(string.Format("インデックスされているフォルダー数: {0}", numberOfFolder.ToString()));
					} else {
						sb.AppendLine("同期されていません。");
					}
				}
				MessageBox.Show(sb.ToString(), "インデックスファイルの詳細情報");
			} else {
				MessageBox.Show("インデックスファイルが存在しません。");
			}
		}

		/// <summary>
		/// Colours only the mark column of data rows, since the header row index is -1. The plain
		/// mark gets NotFavoriteColor and any other text gets FavoriteColor.
		/// </summary>
		private void dataGridViewRecentPath_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
			if ((e.RowIndex >= 0) && (e.ColumnIndex == 0)) {
				if (this.dataGridViewRecentPath.Rows[e.RowIndex].Cells[0].Value.ToString() == Properties.Settings.Default.FavoriteMark[0]) {
					this.dataGridViewRecentPath.Rows[e.RowIndex].Cells[0].Style.ForeColor = Properties.Settings.Default.NotFavoriteColor;
				} else {
					this.dataGridViewRecentPath.Rows[e.RowIndex].Cells[0].Style.ForeColor = Properties.Settings.Default.FavoriteColor;
				}
			}
		}
		/// <summary>
		/// Same colouring rule as the path grid, applied to the name grid's mark column.
		/// </summary>
		private void dataGridViewRecentName_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
			if ((e.RowIndex >= 0) && (e.ColumnIndex == 0)) {
				if (this.dataGridViewRecentName.Rows[e.RowIndex].Cells[0].Value.ToString() == Properties.Settings.Default.FavoriteMark[0]) {
					this.dataGridViewRecentName.Rows[e.RowIndex].Cells[0].Style.ForeColor = Properties.Settings.Default.NotFavoriteColor;
				} else {
					this.dataGridViewRecentName.Rows[e.RowIndex].Cells[0].Style.ForeColor = Properties.Settings.Default.FavoriteColor;
				}
			}
		}
		/// <summary>
		/// A right click first moves the current cell to the clicked cell, so the context menu's
		/// information item acts on that row. Clicks on headers report -1, which is clamped to row
		/// or column 0.
		/// </summary>
		private void dataGridViewRecentIndexFile_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
			if (e.Button == MouseButtons.Right) {
				if (this.dataGridViewRecentIndexFile.RowCount > 0) {
					int rowIndex = e.RowIndex;
					int cellIndex = e.ColumnIndex;
					if (rowIndex < 0) {
						rowIndex = 0;
					}
					if (cellIndex < 0) {
						cellIndex = 0;
					}
					this.dataGridViewRecentIndexFile.CurrentCell = this.dataGridViewRecentIndexFile.Rows[rowIndex].Cells[cellIndex];
				}
			}
		}
		/// <summary>
		/// A left click on the mark column of a data row flips between the two marks. The backing
		/// list is re-read after every left click, including clicks in other columns.
		/// </summary>
		private void dataGridViewRecentPath_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
			if (e.Button == MouseButtons.Left) {
				if ((e.ColumnIndex == 0) && (e.RowIndex >= 0)) {
					DataGridViewRow row = this.dataGridViewRecentPath.Rows[e.RowIndex];
					if (row.Cells["ColumnRecentPathMark"].Value.ToString() == Properties.Settings.Default.FavoriteMark[0]) {
						row.Cells["ColumnRecentPathMark"].Value = Properties.Settings.Default.FavoriteMark[1];
					} else {
						row.Cells["ColumnRecentPathMark"].Value = Properties.Settings.Default.FavoriteMark[0];
					}
				}
				this._recentPaths = this.GetRecentPathList();
			}
		}
		/// <summary>
		/// Same toggle and re-read as the path grid, applied to the name grid.
		/// </summary>
		private void dataGridViewRecentName_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
			if (e.Button == MouseButtons.Left) {
				if ((e.ColumnIndex == 0) && (e.RowIndex >= 0)) {
					DataGridViewRow row = this.dataGridViewRecentName.Rows[e.RowIndex];
					if (row.Cells["ColumnRecentNameMark"].Value.ToString() == Properties.Settings.Default.FavoriteMark[0]) {
						row.Cells["ColumnRecentNameMark"].Value = Properties.Settings.Default.FavoriteMark[1];
					} else {
						row.Cells["ColumnRecentNameMark"].Value = Properties.Settings.Default.FavoriteMark[0];
					}
				}
				this._recentNames = this.GetRecentNameList();
			}
		}

		/// <summary>
		/// The button handlers only forward to the matching Add or Delete method.
		/// </summary>
		private void buttonAddRecentIndexFile_Click(object sender, EventArgs e) {
			this.AddRecentIndexFile();
		}
		private void buttonAddRecentPath_Click(object sender, EventArgs e) {
			this.AddRecentPath();
		}
		private void buttonAddRecentName_Click(object sender, EventArgs e) {
			this.AddRecentName();
		}
		private void buttonDeleteRecentIndexFile_Click(object sender, EventArgs e) {
			this.DeleteRecentIndexFile();
		}
		private void buttonDeleteRecentPath_Click(object sender, EventArgs e) {
			this.DeleteRecentPath();
		}
		private void buttonDeleteRecentName_Click(object sender, EventArgs e) {
			this.DeleteRecentName();
		}
		/// <summary>
		/// Adds the chosen file through Settings.AddRecentText with the MaxRecentIndexFile limit,
		/// then redraws the grid from the updated list.
		/// </summary>
		private void AddRecentIndexFile() {
			OpenFileDialog ofd = new OpenFileDialog {
				FileName = "",
				Filter = "インデックスファイル|*" + SearchF.IndexFile.INDEX_FILE_EXTENSION_COMPRESSION
			};
			if (ofd.ShowDialog() == DialogResult.OK) {
				Settings.AddRecentText(ref this._recentIndexFiles, ofd.FileName, Properties.Settings.Default.MaxRecentIndexFile);
				this.SetupRecentIndexFileList(this._recentIndexFiles);
			}
		}
		/// <summary>
		/// The typed text is passed to Settings.AddRecentFavoriteText with the MaxRecentPath limit,
		/// and the grid is then redrawn from the updated list.
		/// </summary>
		private void AddRecentPath() {
			InputForm f = new InputForm("フォルダーのパスを入力してください。", null);
			if (f.ShowDialog() == DialogResult.OK) {
				Settings.AddRecentFavoriteText(ref this._recentPaths, f.Value, Properties.Settings.Default.MaxRecentPath);
				this.SetRecentPathList(this._recentPaths);
			}
		}
		/// <summary>
		/// Same as AddRecentPath, for file and folder names, with the MaxRecentName limit.
		/// </summary>
		private void AddRecentName() {
			InputForm f = new InputForm("ファイル名/フォルダー名を入力してください。", null);
			if (f.ShowDialog() == DialogResult.OK) {
				Settings.AddRecentFavoriteText(ref this._recentNames, f.Value, Properties.Settings.Default.MaxRecentName);
				this.SetRecentNameList(this._recentNames);
			}
		}
		/// <summary>
		/// With single, full-row selection, SelectedRows[0] is the current row. The list is re-read
		/// afterwards so a later redraw or property read does not bring the row back.
		/// </summary>
		private void DeleteRecentIndexFile() {
			if (this.dataGridViewRecentIndexFile.CurrentRow != null) {
				this.dataGridViewRecentIndexFile.Rows.Remove(this.dataGridViewRecentIndexFile.SelectedRows[0]);
				this._recentIndexFiles = this.GetRecentIndexFileList();
			}
		}
		private void DeleteRecentPath() {
			if (this.dataGridViewRecentPath.CurrentRow != null) {
				this.dataGridViewRecentPath.Rows.Remove(this.dataGridViewRecentPath.SelectedRows[0]);
				this._recentPaths = this.GetRecentPathList();
			}
		}
		private void DeleteRecentName() {
			if (this.dataGridViewRecentName.CurrentRow != null) {
				this.dataGridViewRecentName.Rows.Remove(this.dataGridViewRecentName.SelectedRows[0]);
				this._recentNames = this.GetRecentNameList();
			}
		}

		/// <summary>
		/// With no current cell, it falls back to cell [0,0], which exists even in an empty grid
		/// because of the new-row placeholder. The colour is stored as HTML text: Color.Red becomes
		/// "Red", and RGB(18,52,86) becomes "#123456". The begin and end edit and dirty calls make
		/// the grid handle the assigned value as an edit of the current cell.
		/// </summary>
		private void buttonSelectColor_Click(object sender, EventArgs e) {
			if (this.dataGridViewForeColor.CurrentCell == null) {
				this.dataGridViewForeColor.CurrentCell = this.dataGridViewForeColor[0, 0];
			}
			ColorDialog cd = new ColorDialog();
			if (cd.ShowDialog() == DialogResult.OK) {
				this.dataGridViewForeColor.CurrentRow.Cells["ColumnForeColor"].Value = ColorTranslator.ToHtml(cd.Color);
				this.dataGridViewForeColor.BeginEdit(false);
				this.dataGridViewForeColor.EndEdit();
				this.dataGridViewForeColor.NotifyCurrentCellDirty(true);
			}
		}

		/// <summary>
		/// Each row is drawn in its own colour, for both normal and selected text. The new-row
		/// placeholder uses TextColor, a null colour cell returns early and leaves the row's
		/// earlier style, and text that cannot be parsed gives black.
		/// </summary>
		private void dataGridViewForeColor_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) {
			Color color = Properties.Settings.Default.TextColor;
			try {
				if (!this.dataGridViewForeColor.Rows[e.RowIndex].IsNewRow) {
					object foreColorHtml = this.dataGridViewForeColor.Rows[e.RowIndex].Cells["ColumnForeColor"].Value;
					if (foreColorHtml == null) {
						return;
					}
					color = ColorTranslator.FromHtml(foreColorHtml.ToString());
				}
			} catch (Exception) {
				color = Color.Black;
			}
			this.dataGridViewForeColor.Rows[e.RowIndex].DefaultCellStyle.ForeColor = color;
			this.dataGridViewForeColor.Rows[e.RowIndex].DefaultCellStyle.SelectionForeColor = color;
		}

		/// <summary>
		/// Redraws from _recentIndexFiles whenever the grid's visibility changes, such as when its
		/// tab is shown, which refreshes the update-time column.
		/// </summary>
		private void dataGridViewRecentIndexFile_VisibleChanged(object sender, EventArgs e) {
			this.SetupRecentIndexFileList(this._recentIndexFiles);
		}

		private void buttonClearNoIndexFile_Click(object sender, EventArgs e) {
			this.textBoxNoIndexFile.Text = "";
		}

		/// <summary>
		/// Indexes past the end are ignored. A negative SortedColumnIndex selects combo item 0,
		/// while other values select that item directly, so 3 selects item 3. Ascending maps to
		/// direction item 0 and anything else to item 1. Unknown view types show as Details.
		/// </summary>
		private void FavoriteSearchPropertiesToForm(int index) {
			if (index >= this._favoriteSearchProperties.Count) {
				return;
			}
			this.textBoxFavoriteTitle.Text = this._favoriteSearchProperties[index].Title;
			this.textBoxFavoriteSearchPath.Text = this._favoriteSearchProperties[index].Path;
			this.textBoxFavoriteSearchName.Text = this._favoriteSearchProperties[index].Name;
			this.textBoxFavoriteIndexFile.Text = this._favoriteSearchProperties[index].IndexFile;
			if (this._favoriteSearchProperties[index].SearchType == SearchType.Easy) {
				this.radioButtonFavoriteEasy.Checked = true;
			} else {
				this.radioButtonFavoriteRegexp.Checked = true;
			}
			this.checkBoxFavoriteIgnoreCase.Checked = this._favoriteSearchProperties[index].IgnoreCase;
			this.checkBoxFavoriteIgnoreWidth.Checked = this._favoriteSearchProperties[index].IgnoreWidth;
			this.checkBoxFavoriteNoSearchSubFolder.Checked = this._favoriteSearchProperties[index].NoSearchSubFolder;
			if (this._favoriteSearchProperties[index].SortedColumnIndex < 0) {
				this.comboBoxFavoriteSortColumnIndex.SelectedIndex = 0;
			} else {
				this.comboBoxFavoriteSortColumnIndex.SelectedIndex = this._favoriteSearchProperties[index].SortedColumnIndex;
			}
			if (this._favoriteSearchProperties[index].SortedDirection == ListSortDirection.Ascending) {
				this.comboBoxFavoriteSortedDirection.SelectedIndex = 0;
			} else {
				this.comboBoxFavoriteSortedDirection.SelectedIndex = 1;
			}
			switch (this._favoriteSearchProperties[index].ViewType) {
				case ViewType.Details:
					this.comboBoxView.Text = "詳細";
					break;
				case ViewType.List:
					this.comboBoxView.Text = "一覧";
					break;
				case ViewType.LargeIcon:
					this.comboBoxView.Text = "大アイコン";
					break;
				case ViewType.ExtraLargeIcon:
					this.comboBoxView.Text = "特大アイコン";
					break;
				default:
					this.comboBoxView.Text = "詳細";
					break;
			}

		}
		/// <summary>
		/// Replaces the entry in place, so its position in the list and its row index stay the
		/// same.
		/// </summary>
		private void FormToFavoriteSearchProperties(int index) {
			this._favoriteSearchProperties[index] = this.FormToSearchProperty();
		}
		/// <summary>
		/// Direction item 0 means ascending and any other selection means descending. Sort combo
		/// item 0 is stored as -1 and other items as their index. View text that matches none of
		/// the four items becomes Details.
		/// </summary>
		private SearchProperty FormToSearchProperty() {
			SearchType st;
			if (this.radioButtonFavoriteEasy.Checked) {
				st = SearchType.Easy;
			} else {
				st = SearchType.Regexp;
			}
			ListSortDirection lsd;
			if (this.comboBoxFavoriteSortedDirection.SelectedIndex == 0) {
				lsd = ListSortDirection.Ascending;
			} else {
				lsd = ListSortDirection.Descending;
			}
			ViewType vt;
			switch (this.comboBoxView.Text) {
				case "特大アイコン":
					vt = ViewType.ExtraLargeIcon;
					break;
				case "大アイコン":
					vt = ViewType.LargeIcon;
					break;
				case "一覧":
					vt = ViewType.List;
					break;
				case "詳細":
					vt = ViewType.Details;
					break;
				default:
					vt = ViewType.Details;
					break;
			}
			return new SearchProperty() {
				Title = this.textBoxFavoriteTitle.Text,
				Path = this.textBoxFavoriteSearchPath.Text,
				Name = this.textBoxFavoriteSearchName.Text,
				IndexFile = this.textBoxFavoriteIndexFile.Text,
				SearchType = st,
				IgnoreCase = this.checkBoxFavoriteIgnoreCase.Checked,
				IgnoreWidth = this.checkBoxFavoriteIgnoreWidth.Checked,
				NoSearchSubFolder = this.checkBoxFavoriteNoSearchSubFolder.Checked,
				SortedColumnIndex = this.comboBoxFavoriteSortColumnIndex.SelectedIndex == 0 ? -1 : this.comboBoxFavoriteSortColumnIndex.SelectedIndex,
				SortedDirection = lsd,
				ViewType = vt
			};
		}

		/// <summary>
		/// Selecting a title loads that favourite into the editor. A null current row, as in an
		/// empty grid, is ignored.
		/// </summary>
		private void dataGridViewFavoriteSearchSettings_SelectionChanged(object sender, EventArgs e) {
			if (this.dataGridViewFavoriteSearchSettings.CurrentRow == null) {
				return;
			}
			this.FavoriteSearchPropertiesToForm(this.dataGridViewFavoriteSearchSettings.CurrentRow.Index);
		}
		/// <summary>
		/// Appends a favourite built from the editor, rebuilds the titles, selects the new last row
		/// and reloads the editor from the stored copy.
		/// </summary>
		private void buttonAdd_Click(object sender, EventArgs e) {
			this._favoriteSearchProperties.Add(this.FormToSearchProperty());
			this.SetFavoriteTitleTable();
			this.dataGridViewFavoriteSearchSettings.CurrentCell = this.dataGridViewFavoriteSearchSettings[0, this.dataGridViewFavoriteSearchSettings.Rows.Count - 1];
			this.FavoriteSearchPropertiesToForm(this.dataGridViewFavoriteSearchSettings.CurrentRow.Index);
		}
		/// <summary>
		/// Rebuilding the title grid loses the selection, so the same index is reselected before
		/// the editor is reloaded.
		/// </summary>
		private void buttonChange_Click(object sender, EventArgs e) {
			if (this.dataGridViewFavoriteSearchSettings.CurrentRow == null) {
				return;
			}
			int index = this.dataGridViewFavoriteSearchSettings.CurrentRow.Index;
			this.FormToFavoriteSearchProperties(index);
			this.SetFavoriteTitleTable();
			this.dataGridViewFavoriteSearchSettings.CurrentCell = this.dataGridViewFavoriteSearchSettings[0, index];
			this.FavoriteSearchPropertiesToForm(index);
		}
		/// <summary>
		/// After removal and rebuild the grid may be empty, so the editor is reloaded only when a
		/// current row remains.
		/// </summary>
		private void buttonDelete_Click(object sender, EventArgs e) {
			if (this.dataGridViewFavoriteSearchSettings.CurrentRow == null) {
				return;
			}
			this._favoriteSearchProperties.RemoveAt(this.dataGridViewFavoriteSearchSettings.CurrentRow.Index);
			this.SetFavoriteTitleTable();
			if (this.dataGridViewFavoriteSearchSettings.CurrentRow != null) {
				this.FavoriteSearchPropertiesToForm(this.dataGridViewFavoriteSearchSettings.CurrentRow.Index);
			}
		}

		private void buttonSelectFavoriteSearchPath_Click(object sender, EventArgs e) {
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			if (fbd.ShowDialog() == DialogResult.OK) {
				this.textBoxFavoriteSearchPath.Text = fbd.SelectedPath;
			}
		}
		private void buttonClearFavoriteSearchPath_Click(object sender, EventArgs e) {
			this.textBoxFavoriteSearchPath.Text = "";
		}
		/// <summary>
		/// The search-path field is treated as a regular expression, so Regex.Escape turns a path
		/// such as D:\x.y into D:\\x\.y. Pressing the button again escapes the result again.
		/// </summary>
		private void buttonEscapeFavoriteSearchPath_Click(object sender, EventArgs e) {
			this.textBoxFavoriteSearchPath.Text = Regex.Escape(FileUtility.GetUNCPath(this.textBoxFavoriteSearchPath.Text));
		}
		private void buttonSelectFavoriteIndexFile_Click(object sender, EventArgs e) {
			OpenFileDialog ofd = new OpenFileDialog {
				FileName = "",
				Filter = $"{SearchF.IndexFile.FILE_TYPE}|*{SearchF.IndexFile.INDEX_FILE_EXTENSION_COMPRESSION}"
			};
			if (ofd.ShowDialog() == DialogResult.OK) {
				this.textBoxFavoriteIndexFile.Text = ofd.FileName;
			}
		}
		private void buttonClearFavoriteIndexFile_Click(object sender, EventArgs e) {
			this.textBoxFavoriteIndexFile.Text = "";
		}

		private void buttonSetMenu_Click(object sender, EventArgs e) {
			FileUtility.RunElevated(Assembly.GetEntryAssembly().Location, Program.START_UP_OPTION_DELETE_MENU, this, true);
			FileUtility.AddMenu();
			MessageBox.Show("右クリックメニューにSearchFを追加しました。", Application.ProductName);
		}

		/// <summary>
		/// Starts the program's own executable through FileUtility.RunElevated with the delete-menu
		/// start-up option, then shows the message.
		/// </summary>
		private void buttonDeleteMenu_Click(object sender, EventArgs e) {
			FileUtility.RunElevated(Assembly.GetEntryAssembly().Location, Program.START_UP_OPTION_DELETE_MENU, this, true);
			MessageBox.Show("右クリックメニューからSearchFを削除しました。", Application.ProductName);
		}

		/// <summary>
		/// Same pattern as buttonSelectColor, but it stores the chosen folder, converted by
		/// FileUtility.GetUNCPath, in the pattern cell.
		/// </summary>
		private void buttonSelectFolder_Click(object sender, EventArgs e) {
			if (this.dataGridViewForeColor.CurrentCell == null) {
				this.dataGridViewForeColor.CurrentCell = this.dataGridViewForeColor[0, 0];
			}
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			if (fbd.ShowDialog() == DialogResult.OK) {
				this.dataGridViewForeColor.CurrentRow.Cells["ColumnFolderPattern"].Value = FileUtility.GetUNCPath(fbd.SelectedPath);
				this.dataGridViewForeColor.BeginEdit(false);
				this.dataGridViewForeColor.EndEdit();
				this.dataGridViewForeColor.NotifyCurrentCellDirty(true);
			}
		}

		/// <summary>
		/// Same pattern for the program grid. With no current cell, the new-row placeholder at
		/// [0,0] receives the chosen program path.
		/// </summary>
		private void buttonSelectFile_Click(object sender, EventArgs e) {
			if (this.dataGridViewOpeningPrograms.CurrentCell == null) {
				this.dataGridViewOpeningPrograms.CurrentCell = this.dataGridViewOpeningPrograms[0, 0];
			}
			OpenFileDialog ofd = new OpenFileDialog();
			if (ofd.ShowDialog() == DialogResult.OK) {
				this.dataGridViewOpeningPrograms.CurrentRow.Cells["ColumnOpeningProgramPath"].Value = FileUtility.GetUNCPath(ofd.FileName);
				this.dataGridViewOpeningPrograms.BeginEdit(false);
				this.dataGridViewOpeningPrograms.EndEdit();
				this.dataGridViewOpeningPrograms.NotifyCurrentCellDirty(true);
			}
		}

		/// <summary>
		/// Swaps the current favourite with the one above and keeps the moved entry selected; for
		/// [A,B,C] with B current, the result is [B,A,C] with row 0 selected. The first row, or no
		/// current row, does nothing.
		/// </summary>
		private void buttonUpFavoriteSearchSettings_Click(object sender, EventArgs e) {
			if (this.dataGridViewFavoriteSearchSettings.CurrentRow == null) {
				return;
			}
			int currentIndex = this.dataGridViewFavoriteSearchSettings.CurrentRow.Index;
			if (currentIndex <= 0) {
				return;
			}
			SearchProperty sp = this._favoriteSearchProperties[currentIndex - 1];
			this._favoriteSearchProperties[currentIndex - 1] = this._favoriteSearchProperties[currentIndex];
			this._favoriteSearchProperties[currentIndex] = sp;
			this.SetFavoriteTitleTable();
			this.dataGridViewFavoriteSearchSettings.CurrentCell = this.dataGridViewFavoriteSearchSettings[0, currentIndex - 1];
			this.FavoriteSearchPropertiesToForm(this.dataGridViewFavoriteSearchSettings.CurrentRow.Index);
		}
		/// <summary>
		/// Mirror of moving up. The last entry, at index Count - 1, cannot move down.
		/// </summary>
		private void buttonDownFavoriteSearchSettings_Click(object sender, EventArgs e) {
			if (this.dataGridViewFavoriteSearchSettings.CurrentRow == null) {
				return;
			}
			int currentIndex = this.dataGridViewFavoriteSearchSettings.CurrentRow.Index;
			if (currentIndex >= this._favoriteSearchProperties.Count - 1) {
				return;
			}
			SearchProperty sp = this._favoriteSearchProperties[currentIndex + 1];
			this._favoriteSearchProperties[currentIndex + 1] = this._favoriteSearchProperties[currentIndex];
			this._favoriteSearchProperties[currentIndex] = sp;
			this.SetFavoriteTitleTable();
			this.dataGridViewFavoriteSearchSettings.CurrentCell = this.dataGridViewFavoriteSearchSettings[0, currentIndex + 1];
			this.FavoriteSearchPropertiesToForm(this.dataGridViewFavoriteSearchSettings.CurrentRow.Index);
		}

		/// <summary>
		/// Swaps grid rows directly through FormUtility.SwapRows; the lists are only updated from
		/// the grid when the form closes. Row 0 stays in place.
		/// </summary>
		private void buttonUpOpeningPrograms_Click(object sender, EventArgs e) {
			int currentIndex = this.dataGridViewOpeningPrograms.CurrentRow.Index;
			if (currentIndex <= 0) {
				return;
			}
			FormUtility.SwapRows(this.dataGridViewOpeningPrograms, currentIndex, currentIndex - 1);
			this.dataGridViewOpeningPrograms.CurrentCell = this.dataGridViewOpeningPrograms[0, currentIndex - 1];
		}

		/// <summary>
		/// RowCount includes the new-row placeholder, so RowCount - 2 is the last real row. With 3
		/// programs RowCount is 4, so row 2 stays, and the placeholder at row 3 is never swapped.
		/// </summary>
		private void buttonDownOpeningPrograms_Click(object sender, EventArgs e) {
			int currentIndex = this.dataGridViewOpeningPrograms.CurrentRow.Index;
			if (currentIndex >= this.dataGridViewOpeningPrograms.RowCount - 2) {
				return;
			}
			FormUtility.SwapRows(this.dataGridViewOpeningPrograms, currentIndex, currentIndex + 1);
			this.dataGridViewOpeningPrograms.CurrentCell = this.dataGridViewOpeningPrograms[0, currentIndex + 1];
		}

		/// <summary>
		/// components owns the tray icon and both context menus, so disposing it releases them with
		/// the form.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナーのサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
			this.groupBoxSearchType = new System.Windows.Forms.GroupBox();
			this.radioButtonRegexp = new System.Windows.Forms.RadioButton();
			this.radioButtonEasy = new System.Windows.Forms.RadioButton();
			this.groupBoxEasySetting = new System.Windows.Forms.GroupBox();
			this.checkBoxIgnoreWidthEasy = new System.Windows.Forms.CheckBox();
			this.checkBoxIgnoreCaseEasy = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonCreateIndexFile = new System.Windows.Forms.Button();
			this.buttonCreateBatchFile = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxSearchFolder = new System.Windows.Forms.TextBox();
			this.buttonSelectSearchFolder = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxDestIndexFile = new System.Windows.Forms.TextBox();
			this.buttonSelectDestIndexFile = new System.Windows.Forms.Button();
			this.groupBoxCreateIndexFile = new System.Windows.Forms.GroupBox();
			this.buttonClearNoIndexFile = new System.Windows.Forms.Button();
			this.textBoxNoIndexFile = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buttonDeleteRecentIndexFile = new System.Windows.Forms.Button();
			this.buttonAddRecentIndexFile = new System.Windows.Forms.Button();
			this.buttonDeleteStartUp = new System.Windows.Forms.Button();
			this.buttonCreateStartUp = new System.Windows.Forms.Button();
			this.buttonSynchronizeIndexFile = new System.Windows.Forms.Button();
			this.dataGridViewRecentIndexFile = new System.Windows.Forms.DataGridView();
			this.ColumnRecentIndexFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnUpdateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.informationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkBoxUseLastPath = new System.Windows.Forms.CheckBox();
			this.tabControlSettings = new System.Windows.Forms.TabControl();
			this.tabPageBasic = new System.Windows.Forms.TabPage();
			this.checkBoxNoSearchSubFolder = new System.Windows.Forms.CheckBox();
			this.groupBoxRegexpSetting = new System.Windows.Forms.GroupBox();
			this.checkBoxIgnoreCaseRegexp = new System.Windows.Forms.CheckBox();
			this.buttonClearIndexFile = new System.Windows.Forms.Button();
			this.buttonSelectIndexFile = new System.Windows.Forms.Button();
			this.comboBoxIndexFile = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPageIndexFile = new System.Windows.Forms.TabPage();
			this.tabPageFolder = new System.Windows.Forms.TabPage();
			this.checkBoxSetFocusPathAtStartup = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.buttonDeleteRecentPath = new System.Windows.Forms.Button();
			this.buttonAddRecentPath = new System.Windows.Forms.Button();
			this.dataGridViewRecentPath = new System.Windows.Forms.DataGridView();
			this.ColumnRecentPathMark = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnRecentPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabPageName = new System.Windows.Forms.TabPage();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.buttonAddRecentName = new System.Windows.Forms.Button();
			this.buttonDeleteRecentName = new System.Windows.Forms.Button();
			this.dataGridViewRecentName = new System.Windows.Forms.DataGridView();
			this.ColumnRecentNameMark = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnRecentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabPageFavorite = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.comboBoxView = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.checkBoxFavoriteNoSearchSubFolder = new System.Windows.Forms.CheckBox();
			this.comboBoxFavoriteSortedDirection = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.comboBoxFavoriteSortColumnIndex = new System.Windows.Forms.ComboBox();
			this.dataGridViewFavoriteSearchSettings = new System.Windows.Forms.DataGridView();
			this.ColumnFavoriteSearchSettings = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.buttonClearFavoriteSearchPath = new System.Windows.Forms.Button();
			this.buttonClearFavoriteIndexFile = new System.Windows.Forms.Button();
			this.buttonEscapeFavoriteSearchPath = new System.Windows.Forms.Button();
			this.buttonSelectFavoriteSearchPath = new System.Windows.Forms.Button();
			this.buttonSelectFavoriteIndexFile = new System.Windows.Forms.Button();
			this.checkBoxFavoriteIgnoreWidth = new System.Windows.Forms.CheckBox();
			this.checkBoxFavoriteIgnoreCase = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.radioButtonFavoriteRegexp = new System.Windows.Forms.RadioButton();
			this.radioButtonFavoriteEasy = new System.Windows.Forms.RadioButton();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxFavoriteIndexFile = new System.Windows.Forms.TextBox();
			this.textBoxFavoriteSearchName = new System.Windows.Forms.TextBox();
			this.textBoxFavoriteSearchPath = new System.Windows.Forms.TextBox();
			this.textBoxFavoriteTitle = new System.Windows.Forms.TextBox();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonChange = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonUpFavoriteSearchSettings = new System.Windows.Forms.Button();
			this.buttonDownFavoriteSearchSettings = new System.Windows.Forms.Button();
			this.tabPageFile = new System.Windows.Forms.TabPage();
			this.buttonDeleteMenu = new System.Windows.Forms.Button();
			this.buttonSetMenu = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.buttonSelectFile = new System.Windows.Forms.Button();
			this.dataGridViewOpeningPrograms = new System.Windows.Forms.DataGridView();
			this.ColumnOpeningProgramPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnOpeningProgramOption = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnOpeningProgramTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnOpeningIsFolder = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.tabPageView = new System.Windows.Forms.TabPage();
			this.checkBoxSaveSortedColumn = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.buttonSelectColor = new System.Windows.Forms.Button();
			this.buttonSelectFolder = new System.Windows.Forms.Button();
			this.dataGridViewForeColor = new System.Windows.Forms.DataGridView();
			this.ColumnFolderPattern = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnForeColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonUpOpeningPrograms = new System.Windows.Forms.Button();
			this.buttonDownOpeningPrograms = new System.Windows.Forms.Button();
			this.groupBoxSearchType.SuspendLayout();
			this.groupBoxEasySetting.SuspendLayout();
			this.groupBoxCreateIndexFile.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecentIndexFile)).BeginInit();
			this.contextMenuStrip2.SuspendLayout();
			this.tabControlSettings.SuspendLayout();
			this.tabPageBasic.SuspendLayout();
			this.groupBoxRegexpSetting.SuspendLayout();
			this.tabPageIndexFile.SuspendLayout();
			this.tabPageFolder.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecentPath)).BeginInit();
			this.tabPageName.SuspendLayout();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecentName)).BeginInit();
			this.tabPageFavorite.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewFavoriteSearchSettings)).BeginInit();
			this.groupBox5.SuspendLayout();
			this.tabPageFile.SuspendLayout();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewOpeningPrograms)).BeginInit();
			this.tabPageView.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewForeColor)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxSearchType
			// 
			this.groupBoxSearchType.Controls.Add(this.radioButtonRegexp);
			this.groupBoxSearchType.Controls.Add(this.radioButtonEasy);
			this.groupBoxSearchType.Location = new System.Drawing.Point(6, 35);
			this.groupBoxSearchType.Name = "groupBoxSearchType";
			this.groupBoxSearchType.Size = new System.Drawing.Size(940, 75);
			this.groupBoxSearchType.TabIndex = 3;
			this.groupBoxSearchType.TabStop = false;
			this.groupBoxSearchType.Text = "検索の種類";
			// 
			// radioButtonRegexp
			// 
			this.radioButtonRegexp.AutoSize = true;
			this.radioButtonRegexp.Location = new System.Drawing.Point(6, 40);
			this.radioButtonRegexp.Name = "radioButtonRegexp";
			this.radioButtonRegexp.Size = new System.Drawing.Size(71, 16);
			this.radioButtonRegexp.TabIndex = 1;
			this.radioButtonRegexp.TabStop = true;
			this.radioButtonRegexp.Text = "正規表現";
			this.radioButtonRegexp.UseVisualStyleBackColor = true;
			// 
			// radioButtonEasy
			// 
			this.radioButtonEasy.AutoSize = true;
			this.radioButtonEasy.Location = new System.Drawing.Point(6, 18);
			this.radioButtonEasy.Name = "radioButtonEasy";
			this.radioButtonEasy.Size = new System.Drawing.Size(62, 16);
			this.radioButtonEasy.TabIndex = 0;
			this.radioButtonEasy.TabStop = true;
			this.radioButtonEasy.Text = "かんたん";
			this.radioButtonEasy.UseVisualStyleBackColor = true;
			this.radioButtonEasy.CheckedChanged += new System.EventHandler(this.radioButtonEasy_CheckedChanged);
			// 
			// groupBoxEasySetting
			// 
			this.groupBoxEasySetting.Controls.Add(this.checkBoxIgnoreWidthEasy);
			this.groupBoxEasySetting.Controls.Add(this.checkBoxIgnoreCaseEasy);
			this.groupBoxEasySetting.Location = new System.Drawing.Point(6, 116);
			this.groupBoxEasySetting.Name = "groupBoxEasySetting";
			this.groupBoxEasySetting.Size = new System.Drawing.Size(940, 75);
			this.groupBoxEasySetting.TabIndex = 4;
			this.groupBoxEasySetting.TabStop = false;
			this.groupBoxEasySetting.Text = "かんたん設定";
			// 
			// checkBoxIgnoreWidthEasy
			// 
			this.checkBoxIgnoreWidthEasy.AutoSize = true;
			this.checkBoxIgnoreWidthEasy.Location = new System.Drawing.Point(6, 40);
			this.checkBoxIgnoreWidthEasy.Name = "checkBoxIgnoreWidthEasy";
			this.checkBoxIgnoreWidthEasy.Size = new System.Drawing.Size(142, 16);
			this.checkBoxIgnoreWidthEasy.TabIndex = 1;
			this.checkBoxIgnoreWidthEasy.Text = "全角と半角を区別しない";
			this.checkBoxIgnoreWidthEasy.UseVisualStyleBackColor = true;
			// 
			// checkBoxIgnoreCaseEasy
			// 
			this.checkBoxIgnoreCaseEasy.AutoSize = true;
			this.checkBoxIgnoreCaseEasy.Location = new System.Drawing.Point(6, 18);
			this.checkBoxIgnoreCaseEasy.Name = "checkBoxIgnoreCaseEasy";
			this.checkBoxIgnoreCaseEasy.Size = new System.Drawing.Size(166, 16);
			this.checkBoxIgnoreCaseEasy.TabIndex = 0;
			this.checkBoxIgnoreCaseEasy.Text = "大文字と小文字を区別しない";
			this.checkBoxIgnoreCaseEasy.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(816, 526);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(897, 526);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonCreateIndexFile
			// 
			this.buttonCreateIndexFile.Location = new System.Drawing.Point(6, 93);
			this.buttonCreateIndexFile.Name = "buttonCreateIndexFile";
			this.buttonCreateIndexFile.Size = new System.Drawing.Size(220, 23);
			this.buttonCreateIndexFile.TabIndex = 6;
			this.buttonCreateIndexFile.Text = "インデックスファイルを作成(I)...";
			this.buttonCreateIndexFile.UseVisualStyleBackColor = true;
			this.buttonCreateIndexFile.Click += new System.EventHandler(this.buttonCreateIndexFile_Click);
			// 
			// buttonCreateBatchFile
			// 
			this.buttonCreateBatchFile.Location = new System.Drawing.Point(232, 93);
			this.buttonCreateBatchFile.Name = "buttonCreateBatchFile";
			this.buttonCreateBatchFile.Size = new System.Drawing.Size(220, 23);
			this.buttonCreateBatchFile.TabIndex = 7;
			this.buttonCreateBatchFile.Text = "バッチファイルを作成(&B)...";
			this.buttonCreateBatchFile.UseVisualStyleBackColor = true;
			this.buttonCreateBatchFile.Click += new System.EventHandler(this.buttonCreateBatchFile_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(93, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = "検索するフォルダー";
			// 
			// textBoxSearchFolder
			// 
			this.textBoxSearchFolder.Location = new System.Drawing.Point(130, 18);
			this.textBoxSearchFolder.Name = "textBoxSearchFolder";
			this.textBoxSearchFolder.Size = new System.Drawing.Size(700, 19);
			this.textBoxSearchFolder.TabIndex = 0;
			// 
			// buttonSelectSearchFolder
			// 
			this.buttonSelectSearchFolder.Location = new System.Drawing.Point(836, 18);
			this.buttonSelectSearchFolder.Name = "buttonSelectSearchFolder";
			this.buttonSelectSearchFolder.Size = new System.Drawing.Size(50, 19);
			this.buttonSelectSearchFolder.TabIndex = 1;
			this.buttonSelectSearchFolder.Text = "参照...";
			this.buttonSelectSearchFolder.UseVisualStyleBackColor = true;
			this.buttonSelectSearchFolder.Click += new System.EventHandler(this.buttonSelectSearchFolder_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 46);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(91, 12);
			this.label3.TabIndex = 7;
			this.label3.Text = "インデックスファイル";
			// 
			// textBoxDestIndexFile
			// 
			this.textBoxDestIndexFile.Location = new System.Drawing.Point(130, 43);
			this.textBoxDestIndexFile.Name = "textBoxDestIndexFile";
			this.textBoxDestIndexFile.Size = new System.Drawing.Size(700, 19);
			this.textBoxDestIndexFile.TabIndex = 2;
			// 
			// buttonSelectDestIndexFile
			// 
			this.buttonSelectDestIndexFile.Location = new System.Drawing.Point(836, 43);
			this.buttonSelectDestIndexFile.Name = "buttonSelectDestIndexFile";
			this.buttonSelectDestIndexFile.Size = new System.Drawing.Size(50, 19);
			this.buttonSelectDestIndexFile.TabIndex = 3;
			this.buttonSelectDestIndexFile.Text = "参照...";
			this.buttonSelectDestIndexFile.UseVisualStyleBackColor = true;
			this.buttonSelectDestIndexFile.Click += new System.EventHandler(this.buttonSelectDestIndexFile_Click);
			// 
			// groupBoxCreateIndexFile
			// 
			this.groupBoxCreateIndexFile.Controls.Add(this.buttonClearNoIndexFile);
			this.groupBoxCreateIndexFile.Controls.Add(this.textBoxNoIndexFile);
			this.groupBoxCreateIndexFile.Controls.Add(this.buttonCreateBatchFile);
			this.groupBoxCreateIndexFile.Controls.Add(this.buttonCreateIndexFile);
			this.groupBoxCreateIndexFile.Controls.Add(this.buttonSelectDestIndexFile);
			this.groupBoxCreateIndexFile.Controls.Add(this.textBoxDestIndexFile);
			this.groupBoxCreateIndexFile.Controls.Add(this.label4);
			this.groupBoxCreateIndexFile.Controls.Add(this.label3);
			this.groupBoxCreateIndexFile.Controls.Add(this.buttonSelectSearchFolder);
			this.groupBoxCreateIndexFile.Controls.Add(this.textBoxSearchFolder);
			this.groupBoxCreateIndexFile.Controls.Add(this.label2);
			this.groupBoxCreateIndexFile.Location = new System.Drawing.Point(6, 6);
			this.groupBoxCreateIndexFile.Name = "groupBoxCreateIndexFile";
			this.groupBoxCreateIndexFile.Size = new System.Drawing.Size(940, 140);
			this.groupBoxCreateIndexFile.TabIndex = 0;
			this.groupBoxCreateIndexFile.TabStop = false;
			this.groupBoxCreateIndexFile.Text = "インデックスファイルを作成";
			// 
			// buttonClearNoIndexFile
			// 
			this.buttonClearNoIndexFile.Location = new System.Drawing.Point(336, 66);
			this.buttonClearNoIndexFile.Name = "buttonClearNoIndexFile";
			this.buttonClearNoIndexFile.Size = new System.Drawing.Size(50, 23);
			this.buttonClearNoIndexFile.TabIndex = 5;
			this.buttonClearNoIndexFile.Text = "クリア";
			this.buttonClearNoIndexFile.UseVisualStyleBackColor = true;
			this.buttonClearNoIndexFile.Click += new System.EventHandler(this.buttonClearNoIndexFile_Click);
			// 
			// textBoxNoIndexFile
			// 
			this.textBoxNoIndexFile.Location = new System.Drawing.Point(130, 68);
			this.textBoxNoIndexFile.Name = "textBoxNoIndexFile";
			this.textBoxNoIndexFile.Size = new System.Drawing.Size(200, 19);
			this.textBoxNoIndexFile.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 71);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(115, 12);
			this.label4.TabIndex = 7;
			this.label4.Text = "インデックス拒否ファイル";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.buttonDeleteRecentIndexFile);
			this.groupBox1.Controls.Add(this.buttonAddRecentIndexFile);
			this.groupBox1.Controls.Add(this.buttonDeleteStartUp);
			this.groupBox1.Controls.Add(this.buttonCreateStartUp);
			this.groupBox1.Controls.Add(this.buttonSynchronizeIndexFile);
			this.groupBox1.Controls.Add(this.dataGridViewRecentIndexFile);
			this.groupBox1.Location = new System.Drawing.Point(6, 152);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(940, 316);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "最近使ったインデックスファイル";
			// 
			// buttonDeleteRecentIndexFile
			// 
			this.buttonDeleteRecentIndexFile.Location = new System.Drawing.Point(112, 274);
			this.buttonDeleteRecentIndexFile.Name = "buttonDeleteRecentIndexFile";
			this.buttonDeleteRecentIndexFile.Size = new System.Drawing.Size(100, 23);
			this.buttonDeleteRecentIndexFile.TabIndex = 2;
			this.buttonDeleteRecentIndexFile.Text = "削除(&D)";
			this.buttonDeleteRecentIndexFile.UseVisualStyleBackColor = true;
			this.buttonDeleteRecentIndexFile.Click += new System.EventHandler(this.buttonDeleteRecentIndexFile_Click);
			// 
			// buttonAddRecentIndexFile
			// 
			this.buttonAddRecentIndexFile.Location = new System.Drawing.Point(6, 274);
			this.buttonAddRecentIndexFile.Name = "buttonAddRecentIndexFile";
			this.buttonAddRecentIndexFile.Size = new System.Drawing.Size(100, 23);
			this.buttonAddRecentIndexFile.TabIndex = 1;
			this.buttonAddRecentIndexFile.Text = "追加(&A)...";
			this.buttonAddRecentIndexFile.UseVisualStyleBackColor = true;
			this.buttonAddRecentIndexFile.Click += new System.EventHandler(this.buttonAddRecentIndexFile_Click);
			// 
			// buttonDeleteStartUp
			// 
			this.buttonDeleteStartUp.Location = new System.Drawing.Point(550, 274);
			this.buttonDeleteStartUp.Name = "buttonDeleteStartUp";
			this.buttonDeleteStartUp.Size = new System.Drawing.Size(220, 23);
			this.buttonDeleteStartUp.TabIndex = 5;
			this.buttonDeleteStartUp.Text = "同期処理をスタートアップから削除(&R)";
			this.buttonDeleteStartUp.UseVisualStyleBackColor = true;
			this.buttonDeleteStartUp.Click += new System.EventHandler(this.buttonDeleteStartUp_Click);
			// 
			// buttonCreateStartUp
			// 
			this.buttonCreateStartUp.Location = new System.Drawing.Point(324, 274);
			this.buttonCreateStartUp.Name = "buttonCreateStartUp";
			this.buttonCreateStartUp.Size = new System.Drawing.Size(220, 23);
			this.buttonCreateStartUp.TabIndex = 4;
			this.buttonCreateStartUp.Text = "同期処理をスタートアップに登録(&C)";
			this.buttonCreateStartUp.UseVisualStyleBackColor = true;
			this.buttonCreateStartUp.Click += new System.EventHandler(this.buttonCreateStartUp_Click);
			// 
			// buttonSynchronizeIndexFile
			// 
			this.buttonSynchronizeIndexFile.Location = new System.Drawing.Point(218, 274);
			this.buttonSynchronizeIndexFile.Name = "buttonSynchronizeIndexFile";
			this.buttonSynchronizeIndexFile.Size = new System.Drawing.Size(100, 23);
			this.buttonSynchronizeIndexFile.TabIndex = 3;
			this.buttonSynchronizeIndexFile.Text = "すべて同期(&S)";
			this.buttonSynchronizeIndexFile.UseVisualStyleBackColor = true;
			this.buttonSynchronizeIndexFile.Click += new System.EventHandler(this.buttonSynchronizeIndexFile_Click);
			// 
			// dataGridViewRecentIndexFile
			// 
			this.dataGridViewRecentIndexFile.AllowUserToAddRows = false;
			this.dataGridViewRecentIndexFile.AllowUserToResizeRows = false;
			this.dataGridViewRecentIndexFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewRecentIndexFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnRecentIndexFile,
            this.ColumnUpdateTime});
			this.dataGridViewRecentIndexFile.ContextMenuStrip = this.contextMenuStrip2;
			this.dataGridViewRecentIndexFile.Location = new System.Drawing.Point(6, 18);
			this.dataGridViewRecentIndexFile.MultiSelect = false;
			this.dataGridViewRecentIndexFile.Name = "dataGridViewRecentIndexFile";
			this.dataGridViewRecentIndexFile.ReadOnly = true;
			this.dataGridViewRecentIndexFile.RowHeadersVisible = false;
			this.dataGridViewRecentIndexFile.RowTemplate.Height = 21;
			this.dataGridViewRecentIndexFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewRecentIndexFile.Size = new System.Drawing.Size(928, 250);
			this.dataGridViewRecentIndexFile.TabIndex = 0;
			this.dataGridViewRecentIndexFile.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewRecentIndexFile_CellMouseDown);
			this.dataGridViewRecentIndexFile.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridViewRecentIndexFile_SortCompare);
			this.dataGridViewRecentIndexFile.VisibleChanged += new System.EventHandler(this.dataGridViewRecentIndexFile_VisibleChanged);
			// 
			// ColumnRecentIndexFile
			// 
			this.ColumnRecentIndexFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnRecentIndexFile.HeaderText = "最近使ったインデックスファイル";
			this.ColumnRecentIndexFile.Name = "ColumnRecentIndexFile";
			this.ColumnRecentIndexFile.ReadOnly = true;
			this.ColumnRecentIndexFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ColumnUpdateTime
			// 
			this.ColumnUpdateTime.HeaderText = "更新日時";
			this.ColumnUpdateTime.Name = "ColumnUpdateTime";
			this.ColumnUpdateTime.ReadOnly = true;
			this.ColumnUpdateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnUpdateTime.Width = 150;
			// 
			// contextMenuStrip2
			// 
			this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.informationToolStripMenuItem});
			this.contextMenuStrip2.Name = "contextMenuStrip2";
			this.contextMenuStrip2.Size = new System.Drawing.Size(143, 26);
			// 
			// informationToolStripMenuItem
			// 
			this.informationToolStripMenuItem.Name = "informationToolStripMenuItem";
			this.informationToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
			this.informationToolStripMenuItem.Text = "詳細情報(&I)...";
			this.informationToolStripMenuItem.Click += new System.EventHandler(this.informationToolStripMenuItem_Click);
			// 
			// checkBoxUseLastPath
			// 
			this.checkBoxUseLastPath.AutoSize = true;
			this.checkBoxUseLastPath.Location = new System.Drawing.Point(6, 412);
			this.checkBoxUseLastPath.Name = "checkBoxUseLastPath";
			this.checkBoxUseLastPath.Size = new System.Drawing.Size(262, 16);
			this.checkBoxUseLastPath.TabIndex = 1;
			this.checkBoxUseLastPath.Text = "起動時のフォルダーのパスを最後に使ったパスにする";
			this.checkBoxUseLastPath.UseVisualStyleBackColor = true;
			// 
			// tabControlSettings
			// 
			this.tabControlSettings.Controls.Add(this.tabPageBasic);
			this.tabControlSettings.Controls.Add(this.tabPageIndexFile);
			this.tabControlSettings.Controls.Add(this.tabPageFolder);
			this.tabControlSettings.Controls.Add(this.tabPageName);
			this.tabControlSettings.Controls.Add(this.tabPageFavorite);
			this.tabControlSettings.Controls.Add(this.tabPageFile);
			this.tabControlSettings.Controls.Add(this.tabPageView);
			this.tabControlSettings.Location = new System.Drawing.Point(12, 12);
			this.tabControlSettings.Name = "tabControlSettings";
			this.tabControlSettings.SelectedIndex = 0;
			this.tabControlSettings.Size = new System.Drawing.Size(960, 500);
			this.tabControlSettings.TabIndex = 0;
			// 
			// tabPageBasic
			// 
			this.tabPageBasic.Controls.Add(this.checkBoxNoSearchSubFolder);
			this.tabPageBasic.Controls.Add(this.groupBoxRegexpSetting);
			this.tabPageBasic.Controls.Add(this.buttonClearIndexFile);
			this.tabPageBasic.Controls.Add(this.buttonSelectIndexFile);
			this.tabPageBasic.Controls.Add(this.comboBoxIndexFile);
			this.tabPageBasic.Controls.Add(this.label1);
			this.tabPageBasic.Controls.Add(this.groupBoxSearchType);
			this.tabPageBasic.Controls.Add(this.groupBoxEasySetting);
			this.tabPageBasic.Location = new System.Drawing.Point(4, 22);
			this.tabPageBasic.Name = "tabPageBasic";
			this.tabPageBasic.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageBasic.Size = new System.Drawing.Size(952, 474);
			this.tabPageBasic.TabIndex = 0;
			this.tabPageBasic.Text = "基本";
			this.tabPageBasic.UseVisualStyleBackColor = true;
			// 
			// checkBoxNoSearchSubFolder
			// 
			this.checkBoxNoSearchSubFolder.AutoSize = true;
			this.checkBoxNoSearchSubFolder.Location = new System.Drawing.Point(12, 278);
			this.checkBoxNoSearchSubFolder.Name = "checkBoxNoSearchSubFolder";
			this.checkBoxNoSearchSubFolder.Size = new System.Drawing.Size(150, 16);
			this.checkBoxNoSearchSubFolder.TabIndex = 6;
			this.checkBoxNoSearchSubFolder.Text = "サブフォルダーを検索しない";
			this.checkBoxNoSearchSubFolder.UseVisualStyleBackColor = true;
			// 
			// groupBoxRegexpSetting
			// 
			this.groupBoxRegexpSetting.Controls.Add(this.checkBoxIgnoreCaseRegexp);
			this.groupBoxRegexpSetting.Location = new System.Drawing.Point(6, 197);
			this.groupBoxRegexpSetting.Name = "groupBoxRegexpSetting";
			this.groupBoxRegexpSetting.Size = new System.Drawing.Size(940, 75);
			this.groupBoxRegexpSetting.TabIndex = 5;
			this.groupBoxRegexpSetting.TabStop = false;
			this.groupBoxRegexpSetting.Text = "正規表現設定";
			// 
			// checkBoxIgnoreCaseRegexp
			// 
			this.checkBoxIgnoreCaseRegexp.AutoSize = true;
			this.checkBoxIgnoreCaseRegexp.Location = new System.Drawing.Point(6, 18);
			this.checkBoxIgnoreCaseRegexp.Name = "checkBoxIgnoreCaseRegexp";
			this.checkBoxIgnoreCaseRegexp.Size = new System.Drawing.Size(166, 16);
			this.checkBoxIgnoreCaseRegexp.TabIndex = 0;
			this.checkBoxIgnoreCaseRegexp.Text = "大文字と小文字を区別しない";
			this.checkBoxIgnoreCaseRegexp.UseVisualStyleBackColor = true;
			// 
			// buttonClearIndexFile
			// 
			this.buttonClearIndexFile.Location = new System.Drawing.Point(890, 8);
			this.buttonClearIndexFile.Name = "buttonClearIndexFile";
			this.buttonClearIndexFile.Size = new System.Drawing.Size(50, 20);
			this.buttonClearIndexFile.TabIndex = 2;
			this.buttonClearIndexFile.Text = "クリア";
			this.buttonClearIndexFile.UseVisualStyleBackColor = true;
			this.buttonClearIndexFile.Click += new System.EventHandler(this.buttonClearIndexFile_Click);
			// 
			// buttonSelectIndexFile
			// 
			this.buttonSelectIndexFile.Location = new System.Drawing.Point(834, 8);
			this.buttonSelectIndexFile.Name = "buttonSelectIndexFile";
			this.buttonSelectIndexFile.Size = new System.Drawing.Size(50, 20);
			this.buttonSelectIndexFile.TabIndex = 1;
			this.buttonSelectIndexFile.Text = "参照...";
			this.buttonSelectIndexFile.UseVisualStyleBackColor = true;
			this.buttonSelectIndexFile.Click += new System.EventHandler(this.buttonSelectIndexFile_Click);
			// 
			// comboBoxIndexFile
			// 
			this.comboBoxIndexFile.FormattingEnabled = true;
			this.comboBoxIndexFile.Location = new System.Drawing.Point(103, 8);
			this.comboBoxIndexFile.Name = "comboBoxIndexFile";
			this.comboBoxIndexFile.Size = new System.Drawing.Size(725, 20);
			this.comboBoxIndexFile.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 12);
			this.label1.TabIndex = 8;
			this.label1.Text = "インデックスファイル";
			// 
			// tabPageIndexFile
			// 
			this.tabPageIndexFile.Controls.Add(this.groupBoxCreateIndexFile);
			this.tabPageIndexFile.Controls.Add(this.groupBox1);
			this.tabPageIndexFile.Location = new System.Drawing.Point(4, 22);
			this.tabPageIndexFile.Name = "tabPageIndexFile";
			this.tabPageIndexFile.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageIndexFile.Size = new System.Drawing.Size(952, 474);
			this.tabPageIndexFile.TabIndex = 1;
			this.tabPageIndexFile.Text = "インデックスファイル";
			this.tabPageIndexFile.UseVisualStyleBackColor = true;
			// 
			// tabPageFolder
			// 
			this.tabPageFolder.Controls.Add(this.checkBoxSetFocusPathAtStartup);
			this.tabPageFolder.Controls.Add(this.checkBoxUseLastPath);
			this.tabPageFolder.Controls.Add(this.groupBox2);
			this.tabPageFolder.Location = new System.Drawing.Point(4, 22);
			this.tabPageFolder.Name = "tabPageFolder";
			this.tabPageFolder.Size = new System.Drawing.Size(952, 474);
			this.tabPageFolder.TabIndex = 2;
			this.tabPageFolder.Text = "フォルダーのパス";
			this.tabPageFolder.UseVisualStyleBackColor = true;
			// 
			// checkBoxSetFocusPathAtStartup
			// 
			this.checkBoxSetFocusPathAtStartup.AutoSize = true;
			this.checkBoxSetFocusPathAtStartup.Location = new System.Drawing.Point(6, 434);
			this.checkBoxSetFocusPathAtStartup.Name = "checkBoxSetFocusPathAtStartup";
			this.checkBoxSetFocusPathAtStartup.Size = new System.Drawing.Size(230, 16);
			this.checkBoxSetFocusPathAtStartup.TabIndex = 2;
			this.checkBoxSetFocusPathAtStartup.Text = "起動時にフォルダーのパスへフォーカスを設定";
			this.checkBoxSetFocusPathAtStartup.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.buttonDeleteRecentPath);
			this.groupBox2.Controls.Add(this.buttonAddRecentPath);
			this.groupBox2.Controls.Add(this.dataGridViewRecentPath);
			this.groupBox2.Location = new System.Drawing.Point(6, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(940, 400);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "最近使ったフォルダーのパス";
			// 
			// buttonDeleteRecentPath
			// 
			this.buttonDeleteRecentPath.Location = new System.Drawing.Point(112, 354);
			this.buttonDeleteRecentPath.Name = "buttonDeleteRecentPath";
			this.buttonDeleteRecentPath.Size = new System.Drawing.Size(100, 23);
			this.buttonDeleteRecentPath.TabIndex = 2;
			this.buttonDeleteRecentPath.Text = "削除(&D)";
			this.buttonDeleteRecentPath.UseVisualStyleBackColor = true;
			this.buttonDeleteRecentPath.Click += new System.EventHandler(this.buttonDeleteRecentPath_Click);
			// 
			// buttonAddRecentPath
			// 
			this.buttonAddRecentPath.Location = new System.Drawing.Point(6, 354);
			this.buttonAddRecentPath.Name = "buttonAddRecentPath";
			this.buttonAddRecentPath.Size = new System.Drawing.Size(100, 23);
			this.buttonAddRecentPath.TabIndex = 1;
			this.buttonAddRecentPath.Text = "追加(&A)...";
			this.buttonAddRecentPath.UseVisualStyleBackColor = true;
			this.buttonAddRecentPath.Click += new System.EventHandler(this.buttonAddRecentPath_Click);
			// 
			// dataGridViewRecentPath
			// 
			this.dataGridViewRecentPath.AllowUserToAddRows = false;
			this.dataGridViewRecentPath.AllowUserToResizeColumns = false;
			this.dataGridViewRecentPath.AllowUserToResizeRows = false;
			this.dataGridViewRecentPath.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewRecentPath.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnRecentPathMark,
            this.ColumnRecentPath});
			this.dataGridViewRecentPath.Location = new System.Drawing.Point(6, 18);
			this.dataGridViewRecentPath.MultiSelect = false;
			this.dataGridViewRecentPath.Name = "dataGridViewRecentPath";
			this.dataGridViewRecentPath.ReadOnly = true;
			this.dataGridViewRecentPath.RowHeadersVisible = false;
			this.dataGridViewRecentPath.RowTemplate.Height = 21;
			this.dataGridViewRecentPath.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewRecentPath.Size = new System.Drawing.Size(900, 330);
			this.dataGridViewRecentPath.TabIndex = 0;
			this.dataGridViewRecentPath.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewRecentPath_CellMouseDown);
			this.dataGridViewRecentPath.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewRecentPath_CellPainting);
			// 
			// ColumnRecentPathMark
			// 
			this.ColumnRecentPathMark.HeaderText = "☆";
			this.ColumnRecentPathMark.Name = "ColumnRecentPathMark";
			this.ColumnRecentPathMark.ReadOnly = true;
			this.ColumnRecentPathMark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnRecentPathMark.Width = 25;
			// 
			// ColumnRecentPath
			// 
			this.ColumnRecentPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnRecentPath.HeaderText = "最近使ったフォルダーのパス";
			this.ColumnRecentPath.Name = "ColumnRecentPath";
			this.ColumnRecentPath.ReadOnly = true;
			this.ColumnRecentPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// tabPageName
			// 
			this.tabPageName.Controls.Add(this.groupBox7);
			this.tabPageName.Location = new System.Drawing.Point(4, 22);
			this.tabPageName.Name = "tabPageName";
			this.tabPageName.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageName.Size = new System.Drawing.Size(952, 474);
			this.tabPageName.TabIndex = 7;
			this.tabPageName.Text = "ファイル名/フォルダー名";
			this.tabPageName.UseVisualStyleBackColor = true;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.buttonAddRecentName);
			this.groupBox7.Controls.Add(this.buttonDeleteRecentName);
			this.groupBox7.Controls.Add(this.dataGridViewRecentName);
			this.groupBox7.Location = new System.Drawing.Point(6, 6);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(940, 400);
			this.groupBox7.TabIndex = 0;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "最近使ったファイル名/フォルダー名";
			// 
			// buttonAddRecentName
			// 
			this.buttonAddRecentName.Location = new System.Drawing.Point(6, 354);
			this.buttonAddRecentName.Name = "buttonAddRecentName";
			this.buttonAddRecentName.Size = new System.Drawing.Size(100, 23);
			this.buttonAddRecentName.TabIndex = 1;
			this.buttonAddRecentName.Text = "追加(&A)...";
			this.buttonAddRecentName.UseVisualStyleBackColor = true;
			this.buttonAddRecentName.Click += new System.EventHandler(this.buttonAddRecentName_Click);
			// 
			// buttonDeleteRecentName
			// 
			this.buttonDeleteRecentName.Location = new System.Drawing.Point(112, 354);
			this.buttonDeleteRecentName.Name = "buttonDeleteRecentName";
			this.buttonDeleteRecentName.Size = new System.Drawing.Size(100, 23);
			this.buttonDeleteRecentName.TabIndex = 2;
			this.buttonDeleteRecentName.Text = "削除(&D)";
			this.buttonDeleteRecentName.UseVisualStyleBackColor = true;
			this.buttonDeleteRecentName.Click += new System.EventHandler(this.buttonDeleteRecentName_Click);
			// 
			// dataGridViewRecentName
			// 
			this.dataGridViewRecentName.AllowUserToAddRows = false;
			this.dataGridViewRecentName.AllowUserToDeleteRows = false;
			this.dataGridViewRecentName.AllowUserToResizeColumns = false;
			this.dataGridViewRecentName.AllowUserToResizeRows = false;
			this.dataGridViewRecentName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewRecentName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnRecentNameMark,
            this.ColumnRecentName});
			this.dataGridViewRecentName.Location = new System.Drawing.Point(6, 18);
			this.dataGridViewRecentName.MultiSelect = false;
			this.dataGridViewRecentName.Name = "dataGridViewRecentName";
			this.dataGridViewRecentName.ReadOnly = true;
			this.dataGridViewRecentName.RowHeadersVisible = false;
			this.dataGridViewRecentName.RowTemplate.Height = 21;
			this.dataGridViewRecentName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewRecentName.Size = new System.Drawing.Size(900, 330);
			this.dataGridViewRecentName.TabIndex = 0;
			this.dataGridViewRecentName.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewRecentName_CellMouseDown);
			this.dataGridViewRecentName.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewRecentName_CellPainting);
			// 
			// ColumnRecentNameMark
			// 
			this.ColumnRecentNameMark.HeaderText = "☆";
			this.ColumnRecentNameMark.Name = "ColumnRecentNameMark";
			this.ColumnRecentNameMark.ReadOnly = true;
			this.ColumnRecentNameMark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnRecentNameMark.Width = 25;
			// 
			// ColumnRecentName
			// 
			this.ColumnRecentName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnRecentName.HeaderText = "最近使ったファイル名/フォルダー名";
			this.ColumnRecentName.Name = "ColumnRecentName";
			this.ColumnRecentName.ReadOnly = true;
			this.ColumnRecentName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// tabPageFavorite
			// 
			this.tabPageFavorite.Controls.Add(this.groupBox4);
			this.tabPageFavorite.Location = new System.Drawing.Point(4, 22);
			this.tabPageFavorite.Name = "tabPageFavorite";
			this.tabPageFavorite.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFavorite.Size = new System.Drawing.Size(952, 474);
			this.tabPageFavorite.TabIndex = 5;
			this.tabPageFavorite.Text = "お気に入り";
			this.tabPageFavorite.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.comboBoxView);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.checkBoxFavoriteNoSearchSubFolder);
			this.groupBox4.Controls.Add(this.comboBoxFavoriteSortedDirection);
			this.groupBox4.Controls.Add(this.label10);
			this.groupBox4.Controls.Add(this.label9);
			this.groupBox4.Controls.Add(this.comboBoxFavoriteSortColumnIndex);
			this.groupBox4.Controls.Add(this.dataGridViewFavoriteSearchSettings);
			this.groupBox4.Controls.Add(this.buttonClearFavoriteSearchPath);
			this.groupBox4.Controls.Add(this.buttonClearFavoriteIndexFile);
			this.groupBox4.Controls.Add(this.buttonEscapeFavoriteSearchPath);
			this.groupBox4.Controls.Add(this.buttonSelectFavoriteSearchPath);
			this.groupBox4.Controls.Add(this.buttonSelectFavoriteIndexFile);
			this.groupBox4.Controls.Add(this.checkBoxFavoriteIgnoreWidth);
			this.groupBox4.Controls.Add(this.checkBoxFavoriteIgnoreCase);
			this.groupBox4.Controls.Add(this.groupBox5);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.textBoxFavoriteIndexFile);
			this.groupBox4.Controls.Add(this.textBoxFavoriteSearchName);
			this.groupBox4.Controls.Add(this.textBoxFavoriteSearchPath);
			this.groupBox4.Controls.Add(this.textBoxFavoriteTitle);
			this.groupBox4.Controls.Add(this.buttonDelete);
			this.groupBox4.Controls.Add(this.buttonChange);
			this.groupBox4.Controls.Add(this.buttonAdd);
			this.groupBox4.Controls.Add(this.buttonUpFavoriteSearchSettings);
			this.groupBox4.Controls.Add(this.buttonDownFavoriteSearchSettings);
			this.groupBox4.Location = new System.Drawing.Point(6, 6);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(940, 462);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "お気に入りの検索設定";
			// 
			// comboBoxView
			// 
			this.comboBoxView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxView.FormattingEnabled = true;
			this.comboBoxView.Items.AddRange(new object[] {
            "特大アイコン",
            "大アイコン",
            "一覧",
            "詳細"});
			this.comboBoxView.Location = new System.Drawing.Point(342, 369);
			this.comboBoxView.Name = "comboBoxView";
			this.comboBoxView.Size = new System.Drawing.Size(121, 20);
			this.comboBoxView.TabIndex = 16;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(222, 372);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(29, 12);
			this.label11.TabIndex = 21;
			this.label11.Text = "表示";
			// 
			// checkBoxFavoriteNoSearchSubFolder
			// 
			this.checkBoxFavoriteNoSearchSubFolder.AutoSize = true;
			this.checkBoxFavoriteNoSearchSubFolder.Location = new System.Drawing.Point(224, 295);
			this.checkBoxFavoriteNoSearchSubFolder.Name = "checkBoxFavoriteNoSearchSubFolder";
			this.checkBoxFavoriteNoSearchSubFolder.Size = new System.Drawing.Size(150, 16);
			this.checkBoxFavoriteNoSearchSubFolder.TabIndex = 13;
			this.checkBoxFavoriteNoSearchSubFolder.Text = "サブフォルダーを検索しない";
			this.checkBoxFavoriteNoSearchSubFolder.UseVisualStyleBackColor = true;
			// 
			// comboBoxFavoriteSortedDirection
			// 
			this.comboBoxFavoriteSortedDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFavoriteSortedDirection.FormattingEnabled = true;
			this.comboBoxFavoriteSortedDirection.Items.AddRange(new object[] {
            "昇順",
            "降順"});
			this.comboBoxFavoriteSortedDirection.Location = new System.Drawing.Point(342, 343);
			this.comboBoxFavoriteSortedDirection.Name = "comboBoxFavoriteSortedDirection";
			this.comboBoxFavoriteSortedDirection.Size = new System.Drawing.Size(121, 20);
			this.comboBoxFavoriteSortedDirection.TabIndex = 15;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(222, 346);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(56, 12);
			this.label10.TabIndex = 20;
			this.label10.Text = "ソート方向";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(222, 320);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(44, 12);
			this.label9.TabIndex = 20;
			this.label9.Text = "ソート行";
			// 
			// comboBoxFavoriteSortColumnIndex
			// 
			this.comboBoxFavoriteSortColumnIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFavoriteSortColumnIndex.FormattingEnabled = true;
			this.comboBoxFavoriteSortColumnIndex.Location = new System.Drawing.Point(342, 317);
			this.comboBoxFavoriteSortColumnIndex.Name = "comboBoxFavoriteSortColumnIndex";
			this.comboBoxFavoriteSortColumnIndex.Size = new System.Drawing.Size(121, 20);
			this.comboBoxFavoriteSortColumnIndex.TabIndex = 14;
			// 
			// dataGridViewFavoriteSearchSettings
			// 
			this.dataGridViewFavoriteSearchSettings.AllowUserToAddRows = false;
			this.dataGridViewFavoriteSearchSettings.AllowUserToDeleteRows = false;
			this.dataGridViewFavoriteSearchSettings.AllowUserToResizeRows = false;
			this.dataGridViewFavoriteSearchSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewFavoriteSearchSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnFavoriteSearchSettings});
			this.dataGridViewFavoriteSearchSettings.Location = new System.Drawing.Point(6, 18);
			this.dataGridViewFavoriteSearchSettings.MultiSelect = false;
			this.dataGridViewFavoriteSearchSettings.Name = "dataGridViewFavoriteSearchSettings";
			this.dataGridViewFavoriteSearchSettings.ReadOnly = true;
			this.dataGridViewFavoriteSearchSettings.RowHeadersVisible = false;
			this.dataGridViewFavoriteSearchSettings.RowTemplate.Height = 21;
			this.dataGridViewFavoriteSearchSettings.Size = new System.Drawing.Size(200, 400);
			this.dataGridViewFavoriteSearchSettings.TabIndex = 0;
			this.dataGridViewFavoriteSearchSettings.SelectionChanged += new System.EventHandler(this.dataGridViewFavoriteSearchSettings_SelectionChanged);
			// 
			// ColumnFavoriteSearchSettings
			// 
			this.ColumnFavoriteSearchSettings.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnFavoriteSearchSettings.HeaderText = "お気に入りの検索設定";
			this.ColumnFavoriteSearchSettings.Name = "ColumnFavoriteSearchSettings";
			this.ColumnFavoriteSearchSettings.ReadOnly = true;
			this.ColumnFavoriteSearchSettings.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// buttonClearFavoriteSearchPath
			// 
			this.buttonClearFavoriteSearchPath.Location = new System.Drawing.Point(398, 68);
			this.buttonClearFavoriteSearchPath.Name = "buttonClearFavoriteSearchPath";
			this.buttonClearFavoriteSearchPath.Size = new System.Drawing.Size(50, 20);
			this.buttonClearFavoriteSearchPath.TabIndex = 4;
			this.buttonClearFavoriteSearchPath.Text = "クリア";
			this.buttonClearFavoriteSearchPath.UseVisualStyleBackColor = true;
			this.buttonClearFavoriteSearchPath.Click += new System.EventHandler(this.buttonClearFavoriteSearchPath_Click);
			// 
			// buttonClearFavoriteIndexFile
			// 
			this.buttonClearFavoriteIndexFile.Location = new System.Drawing.Point(398, 144);
			this.buttonClearFavoriteIndexFile.Name = "buttonClearFavoriteIndexFile";
			this.buttonClearFavoriteIndexFile.Size = new System.Drawing.Size(50, 20);
			this.buttonClearFavoriteIndexFile.TabIndex = 9;
			this.buttonClearFavoriteIndexFile.Text = "クリア";
			this.buttonClearFavoriteIndexFile.UseVisualStyleBackColor = true;
			this.buttonClearFavoriteIndexFile.Click += new System.EventHandler(this.buttonClearFavoriteIndexFile_Click);
			// 
			// buttonEscapeFavoriteSearchPath
			// 
			this.buttonEscapeFavoriteSearchPath.Location = new System.Drawing.Point(454, 68);
			this.buttonEscapeFavoriteSearchPath.Name = "buttonEscapeFavoriteSearchPath";
			this.buttonEscapeFavoriteSearchPath.Size = new System.Drawing.Size(75, 20);
			this.buttonEscapeFavoriteSearchPath.TabIndex = 5;
			this.buttonEscapeFavoriteSearchPath.Text = "エスケープ";
			this.buttonEscapeFavoriteSearchPath.UseVisualStyleBackColor = true;
			this.buttonEscapeFavoriteSearchPath.Click += new System.EventHandler(this.buttonEscapeFavoriteSearchPath_Click);
			// 
			// buttonSelectFavoriteSearchPath
			// 
			this.buttonSelectFavoriteSearchPath.Location = new System.Drawing.Point(342, 68);
			this.buttonSelectFavoriteSearchPath.Name = "buttonSelectFavoriteSearchPath";
			this.buttonSelectFavoriteSearchPath.Size = new System.Drawing.Size(50, 20);
			this.buttonSelectFavoriteSearchPath.TabIndex = 3;
			this.buttonSelectFavoriteSearchPath.Text = "参照...";
			this.buttonSelectFavoriteSearchPath.UseVisualStyleBackColor = true;
			this.buttonSelectFavoriteSearchPath.Click += new System.EventHandler(this.buttonSelectFavoriteSearchPath_Click);
			// 
			// buttonSelectFavoriteIndexFile
			// 
			this.buttonSelectFavoriteIndexFile.Location = new System.Drawing.Point(342, 144);
			this.buttonSelectFavoriteIndexFile.Name = "buttonSelectFavoriteIndexFile";
			this.buttonSelectFavoriteIndexFile.Size = new System.Drawing.Size(50, 20);
			this.buttonSelectFavoriteIndexFile.TabIndex = 8;
			this.buttonSelectFavoriteIndexFile.Text = "参照...";
			this.buttonSelectFavoriteIndexFile.UseVisualStyleBackColor = true;
			this.buttonSelectFavoriteIndexFile.Click += new System.EventHandler(this.buttonSelectFavoriteIndexFile_Click);
			// 
			// checkBoxFavoriteIgnoreWidth
			// 
			this.checkBoxFavoriteIgnoreWidth.AutoSize = true;
			this.checkBoxFavoriteIgnoreWidth.Location = new System.Drawing.Point(224, 273);
			this.checkBoxFavoriteIgnoreWidth.Name = "checkBoxFavoriteIgnoreWidth";
			this.checkBoxFavoriteIgnoreWidth.Size = new System.Drawing.Size(142, 16);
			this.checkBoxFavoriteIgnoreWidth.TabIndex = 12;
			this.checkBoxFavoriteIgnoreWidth.Text = "全角と半角を区別しない";
			this.checkBoxFavoriteIgnoreWidth.UseVisualStyleBackColor = true;
			// 
			// checkBoxFavoriteIgnoreCase
			// 
			this.checkBoxFavoriteIgnoreCase.AutoSize = true;
			this.checkBoxFavoriteIgnoreCase.Location = new System.Drawing.Point(224, 251);
			this.checkBoxFavoriteIgnoreCase.Name = "checkBoxFavoriteIgnoreCase";
			this.checkBoxFavoriteIgnoreCase.Size = new System.Drawing.Size(166, 16);
			this.checkBoxFavoriteIgnoreCase.TabIndex = 11;
			this.checkBoxFavoriteIgnoreCase.Text = "大文字と小文字を区別しない";
			this.checkBoxFavoriteIgnoreCase.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.radioButtonFavoriteRegexp);
			this.groupBox5.Controls.Add(this.radioButtonFavoriteEasy);
			this.groupBox5.Location = new System.Drawing.Point(224, 170);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(200, 75);
			this.groupBox5.TabIndex = 10;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "検索の種類";
			// 
			// radioButtonFavoriteRegexp
			// 
			this.radioButtonFavoriteRegexp.AutoSize = true;
			this.radioButtonFavoriteRegexp.Location = new System.Drawing.Point(6, 40);
			this.radioButtonFavoriteRegexp.Name = "radioButtonFavoriteRegexp";
			this.radioButtonFavoriteRegexp.Size = new System.Drawing.Size(71, 16);
			this.radioButtonFavoriteRegexp.TabIndex = 1;
			this.radioButtonFavoriteRegexp.TabStop = true;
			this.radioButtonFavoriteRegexp.Text = "正規表現";
			this.radioButtonFavoriteRegexp.UseVisualStyleBackColor = true;
			// 
			// radioButtonFavoriteEasy
			// 
			this.radioButtonFavoriteEasy.AutoSize = true;
			this.radioButtonFavoriteEasy.Location = new System.Drawing.Point(6, 18);
			this.radioButtonFavoriteEasy.Name = "radioButtonFavoriteEasy";
			this.radioButtonFavoriteEasy.Size = new System.Drawing.Size(62, 16);
			this.radioButtonFavoriteEasy.TabIndex = 0;
			this.radioButtonFavoriteEasy.TabStop = true;
			this.radioButtonFavoriteEasy.Text = "かんたん";
			this.radioButtonFavoriteEasy.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(222, 122);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(91, 12);
			this.label8.TabIndex = 3;
			this.label8.Text = "インデックスファイル";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(222, 97);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(114, 12);
			this.label7.TabIndex = 3;
			this.label7.Text = "ファイル名/フォルダー名";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(222, 46);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(79, 12);
			this.label6.TabIndex = 3;
			this.label6.Text = "フォルダーのパス";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(222, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 12);
			this.label5.TabIndex = 3;
			this.label5.Text = "タイトル";
			// 
			// textBoxFavoriteIndexFile
			// 
			this.textBoxFavoriteIndexFile.Location = new System.Drawing.Point(342, 119);
			this.textBoxFavoriteIndexFile.Name = "textBoxFavoriteIndexFile";
			this.textBoxFavoriteIndexFile.Size = new System.Drawing.Size(550, 19);
			this.textBoxFavoriteIndexFile.TabIndex = 7;
			// 
			// textBoxFavoriteSearchName
			// 
			this.textBoxFavoriteSearchName.Location = new System.Drawing.Point(342, 94);
			this.textBoxFavoriteSearchName.Name = "textBoxFavoriteSearchName";
			this.textBoxFavoriteSearchName.Size = new System.Drawing.Size(550, 19);
			this.textBoxFavoriteSearchName.TabIndex = 6;
			// 
			// textBoxFavoriteSearchPath
			// 
			this.textBoxFavoriteSearchPath.Location = new System.Drawing.Point(342, 43);
			this.textBoxFavoriteSearchPath.Name = "textBoxFavoriteSearchPath";
			this.textBoxFavoriteSearchPath.Size = new System.Drawing.Size(550, 19);
			this.textBoxFavoriteSearchPath.TabIndex = 2;
			// 
			// textBoxFavoriteTitle
			// 
			this.textBoxFavoriteTitle.Location = new System.Drawing.Point(342, 18);
			this.textBoxFavoriteTitle.Name = "textBoxFavoriteTitle";
			this.textBoxFavoriteTitle.Size = new System.Drawing.Size(550, 19);
			this.textBoxFavoriteTitle.TabIndex = 1;
			// 
			// buttonDelete
			// 
			this.buttonDelete.Location = new System.Drawing.Point(330, 424);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(75, 23);
			this.buttonDelete.TabIndex = 21;
			this.buttonDelete.Text = "削除(&D)";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonChange
			// 
			this.buttonChange.Location = new System.Drawing.Point(168, 424);
			this.buttonChange.Name = "buttonChange";
			this.buttonChange.Size = new System.Drawing.Size(75, 23);
			this.buttonChange.TabIndex = 19;
			this.buttonChange.Text = "変更(&C)";
			this.buttonChange.UseVisualStyleBackColor = true;
			this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(249, 424);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonAdd.TabIndex = 20;
			this.buttonAdd.Text = "追加(&A)";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonUpFavoriteSearchSettings
			// 
			this.buttonUpFavoriteSearchSettings.Location = new System.Drawing.Point(6, 424);
			this.buttonUpFavoriteSearchSettings.Name = "buttonUpFavoriteSearchSettings";
			this.buttonUpFavoriteSearchSettings.Size = new System.Drawing.Size(75, 23);
			this.buttonUpFavoriteSearchSettings.TabIndex = 17;
			this.buttonUpFavoriteSearchSettings.Text = "上へ(&U)";
			this.buttonUpFavoriteSearchSettings.UseVisualStyleBackColor = true;
			this.buttonUpFavoriteSearchSettings.Click += new System.EventHandler(this.buttonUpFavoriteSearchSettings_Click);
			// 
			// buttonDownFavoriteSearchSettings
			// 
			this.buttonDownFavoriteSearchSettings.Location = new System.Drawing.Point(87, 424);
			this.buttonDownFavoriteSearchSettings.Name = "buttonDownFavoriteSearchSettings";
			this.buttonDownFavoriteSearchSettings.Size = new System.Drawing.Size(75, 23);
			this.buttonDownFavoriteSearchSettings.TabIndex = 18;
			this.buttonDownFavoriteSearchSettings.Text = "下へ(&S)";
			this.buttonDownFavoriteSearchSettings.UseVisualStyleBackColor = true;
			this.buttonDownFavoriteSearchSettings.Click += new System.EventHandler(this.buttonDownFavoriteSearchSettings_Click);
			// 
			// tabPageFile
			// 
			this.tabPageFile.Controls.Add(this.buttonDeleteMenu);
			this.tabPageFile.Controls.Add(this.buttonSetMenu);
			this.tabPageFile.Controls.Add(this.groupBox6);
			this.tabPageFile.Location = new System.Drawing.Point(4, 22);
			this.tabPageFile.Name = "tabPageFile";
			this.tabPageFile.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFile.Size = new System.Drawing.Size(952, 474);
			this.tabPageFile.TabIndex = 6;
			this.tabPageFile.Text = "ファイル";
			this.tabPageFile.UseVisualStyleBackColor = true;
			// 
			// buttonDeleteMenu
			// 
			this.buttonDeleteMenu.Location = new System.Drawing.Point(262, 412);
			this.buttonDeleteMenu.Name = "buttonDeleteMenu";
			this.buttonDeleteMenu.Size = new System.Drawing.Size(250, 23);
			this.buttonDeleteMenu.TabIndex = 2;
			this.buttonDeleteMenu.Text = "右クリックメニューからSearchFを削除(&D)";
			this.buttonDeleteMenu.UseVisualStyleBackColor = true;
			this.buttonDeleteMenu.Click += new System.EventHandler(this.buttonDeleteMenu_Click);
			// 
			// buttonSetMenu
			// 
			this.buttonSetMenu.Location = new System.Drawing.Point(6, 412);
			this.buttonSetMenu.Name = "buttonSetMenu";
			this.buttonSetMenu.Size = new System.Drawing.Size(250, 23);
			this.buttonSetMenu.TabIndex = 1;
			this.buttonSetMenu.Text = "右クリックメニューにSearchFを追加(&S)";
			this.buttonSetMenu.UseVisualStyleBackColor = true;
			this.buttonSetMenu.Click += new System.EventHandler(this.buttonSetMenu_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.buttonDownOpeningPrograms);
			this.groupBox6.Controls.Add(this.buttonUpOpeningPrograms);
			this.groupBox6.Controls.Add(this.buttonSelectFile);
			this.groupBox6.Controls.Add(this.dataGridViewOpeningPrograms);
			this.groupBox6.Location = new System.Drawing.Point(6, 6);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(940, 400);
			this.groupBox6.TabIndex = 0;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "検索結果の右クリックメニューから開くプログラム";
			// 
			// buttonSelectFile
			// 
			this.buttonSelectFile.Location = new System.Drawing.Point(6, 354);
			this.buttonSelectFile.Name = "buttonSelectFile";
			this.buttonSelectFile.Size = new System.Drawing.Size(150, 23);
			this.buttonSelectFile.TabIndex = 1;
			this.buttonSelectFile.Text = "プログラムの参照(&P)...";
			this.buttonSelectFile.UseVisualStyleBackColor = true;
			this.buttonSelectFile.Click += new System.EventHandler(this.buttonSelectFile_Click);
			// 
			// dataGridViewOpeningPrograms
			// 
			this.dataGridViewOpeningPrograms.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridViewOpeningPrograms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewOpeningPrograms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnOpeningProgramPath,
            this.ColumnOpeningProgramOption,
            this.ColumnOpeningProgramTitle,
            this.ColumnOpeningIsFolder});
			this.dataGridViewOpeningPrograms.Location = new System.Drawing.Point(6, 18);
			this.dataGridViewOpeningPrograms.Name = "dataGridViewOpeningPrograms";
			this.dataGridViewOpeningPrograms.RowTemplate.Height = 21;
			this.dataGridViewOpeningPrograms.Size = new System.Drawing.Size(900, 330);
			this.dataGridViewOpeningPrograms.TabIndex = 0;
			// 
			// ColumnOpeningProgramPath
			// 
			this.ColumnOpeningProgramPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.ColumnOpeningProgramPath.DefaultCellStyle = dataGridViewCellStyle1;
			this.ColumnOpeningProgramPath.HeaderText = "プログラム";
			this.ColumnOpeningProgramPath.Name = "ColumnOpeningProgramPath";
			// 
			// ColumnOpeningProgramOption
			// 
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.ColumnOpeningProgramOption.DefaultCellStyle = dataGridViewCellStyle2;
			this.ColumnOpeningProgramOption.HeaderText = "起動オプション";
			this.ColumnOpeningProgramOption.Name = "ColumnOpeningProgramOption";
			this.ColumnOpeningProgramOption.Width = 200;
			// 
			// ColumnOpeningProgramTitle
			// 
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.ColumnOpeningProgramTitle.DefaultCellStyle = dataGridViewCellStyle3;
			this.ColumnOpeningProgramTitle.HeaderText = "タイトル";
			this.ColumnOpeningProgramTitle.Name = "ColumnOpeningProgramTitle";
			this.ColumnOpeningProgramTitle.Width = 200;
			// 
			// ColumnOpeningIsFolder
			// 
			this.ColumnOpeningIsFolder.HeaderText = "フォルダー";
			this.ColumnOpeningIsFolder.Name = "ColumnOpeningIsFolder";
			this.ColumnOpeningIsFolder.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.ColumnOpeningIsFolder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.ColumnOpeningIsFolder.Width = 75;
			// 
			// tabPageView
			// 
			this.tabPageView.Controls.Add(this.checkBoxSaveSortedColumn);
			this.tabPageView.Controls.Add(this.groupBox3);
			this.tabPageView.Location = new System.Drawing.Point(4, 22);
			this.tabPageView.Name = "tabPageView";
			this.tabPageView.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageView.Size = new System.Drawing.Size(952, 474);
			this.tabPageView.TabIndex = 3;
			this.tabPageView.Text = "表示";
			this.tabPageView.UseVisualStyleBackColor = true;
			// 
			// checkBoxSaveSortedColumn
			// 
			this.checkBoxSaveSortedColumn.AutoSize = true;
			this.checkBoxSaveSortedColumn.Location = new System.Drawing.Point(6, 412);
			this.checkBoxSaveSortedColumn.Name = "checkBoxSaveSortedColumn";
			this.checkBoxSaveSortedColumn.Size = new System.Drawing.Size(96, 16);
			this.checkBoxSaveSortedColumn.TabIndex = 1;
			this.checkBoxSaveSortedColumn.Text = "ソート列を保存";
			this.checkBoxSaveSortedColumn.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.buttonSelectColor);
			this.groupBox3.Controls.Add(this.buttonSelectFolder);
			this.groupBox3.Controls.Add(this.dataGridViewForeColor);
			this.groupBox3.Location = new System.Drawing.Point(6, 6);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(940, 400);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "文字色";
			// 
			// buttonSelectColor
			// 
			this.buttonSelectColor.Location = new System.Drawing.Point(162, 354);
			this.buttonSelectColor.Name = "buttonSelectColor";
			this.buttonSelectColor.Size = new System.Drawing.Size(150, 23);
			this.buttonSelectColor.TabIndex = 2;
			this.buttonSelectColor.Text = "色の参照(&C)...";
			this.buttonSelectColor.UseVisualStyleBackColor = true;
			this.buttonSelectColor.Click += new System.EventHandler(this.buttonSelectColor_Click);
			// 
			// buttonSelectFolder
			// 
			this.buttonSelectFolder.Location = new System.Drawing.Point(6, 354);
			this.buttonSelectFolder.Name = "buttonSelectFolder";
			this.buttonSelectFolder.Size = new System.Drawing.Size(150, 23);
			this.buttonSelectFolder.TabIndex = 1;
			this.buttonSelectFolder.Text = "フォルダーの参照(&F)...";
			this.buttonSelectFolder.UseVisualStyleBackColor = true;
			this.buttonSelectFolder.Click += new System.EventHandler(this.buttonSelectFolder_Click);
			// 
			// dataGridViewForeColor
			// 
			this.dataGridViewForeColor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewForeColor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnFolderPattern,
            this.ColumnForeColor});
			this.dataGridViewForeColor.Location = new System.Drawing.Point(6, 18);
			this.dataGridViewForeColor.Name = "dataGridViewForeColor";
			this.dataGridViewForeColor.RowTemplate.Height = 21;
			this.dataGridViewForeColor.Size = new System.Drawing.Size(900, 330);
			this.dataGridViewForeColor.TabIndex = 0;
			this.dataGridViewForeColor.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dataGridViewForeColor_RowPrePaint);
			// 
			// ColumnFolderPattern
			// 
			this.ColumnFolderPattern.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnFolderPattern.HeaderText = "フォルダーのパターン";
			this.ColumnFolderPattern.Name = "ColumnFolderPattern";
			// 
			// ColumnForeColor
			// 
			this.ColumnForeColor.HeaderText = "文字色";
			this.ColumnForeColor.Name = "ColumnForeColor";
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "インデックスファイルを同期中 - SearchF";
			this.notifyIcon1.Visible = true;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cancelToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(147, 26);
			// 
			// cancelToolStripMenuItem
			// 
			this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
			this.cancelToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.cancelToolStripMenuItem.Text = "同期を中止(&C)";
			this.cancelToolStripMenuItem.Click += new System.EventHandler(this.cancelToolStripMenuItem_Click);
			// 
			// buttonUpOpeningPrograms
			// 
			this.buttonUpOpeningPrograms.Location = new System.Drawing.Point(162, 354);
			this.buttonUpOpeningPrograms.Name = "buttonUpOpeningPrograms";
			this.buttonUpOpeningPrograms.Size = new System.Drawing.Size(75, 23);
			this.buttonUpOpeningPrograms.TabIndex = 2;
			this.buttonUpOpeningPrograms.Text = "上へ(&U)";
			this.buttonUpOpeningPrograms.UseVisualStyleBackColor = true;
			this.buttonUpOpeningPrograms.Click += new System.EventHandler(this.buttonUpOpeningPrograms_Click);
			// 
			// buttonDownOpeningPrograms
			// 
			this.buttonDownOpeningPrograms.Location = new System.Drawing.Point(243, 354);
			this.buttonDownOpeningPrograms.Name = "buttonDownOpeningPrograms";
			this.buttonDownOpeningPrograms.Size = new System.Drawing.Size(75, 23);
			this.buttonDownOpeningPrograms.TabIndex = 3;
			this.buttonDownOpeningPrograms.Text = "下へ(&D)";
			this.buttonDownOpeningPrograms.UseVisualStyleBackColor = true;
			this.buttonDownOpeningPrograms.Click += new System.EventHandler(this.buttonDownOpeningPrograms_Click);
			// 
			// SettingForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(984, 561);
			this.Controls.Add(this.tabControlSettings);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "検索設定";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SettingForm_FormClosed);
			this.Load += new System.EventHandler(this.SettingForm_Load);
			this.groupBoxSearchType.ResumeLayout(false);
			this.groupBoxSearchType.PerformLayout();
			this.groupBoxEasySetting.ResumeLayout(false);
			this.groupBoxEasySetting.PerformLayout();
			this.groupBoxCreateIndexFile.ResumeLayout(false);
			this.groupBoxCreateIndexFile.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecentIndexFile)).EndInit();
			this.contextMenuStrip2.ResumeLayout(false);
			this.tabControlSettings.ResumeLayout(false);
			this.tabPageBasic.ResumeLayout(false);
			this.tabPageBasic.PerformLayout();
			this.groupBoxRegexpSetting.ResumeLayout(false);
			this.groupBoxRegexpSetting.PerformLayout();
			this.tabPageIndexFile.ResumeLayout(false);
			this.tabPageFolder.ResumeLayout(false);
			this.tabPageFolder.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecentPath)).EndInit();
			this.tabPageName.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecentName)).EndInit();
			this.tabPageFavorite.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewFavoriteSearchSettings)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.tabPageFile.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewOpeningPrograms)).EndInit();
			this.tabPageView.ResumeLayout(false);
			this.tabPageView.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewForeColor)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
