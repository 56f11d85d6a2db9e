/*
 * Runs one search tab: the inputs are read into a SearchProperty, which is turned into name and
 * folder predicates. A background task then either walks the folder tree or scans the partial
 * index files, and the matches become ListViewItems that are handed to customListView1, sorted and
 * counted in the status label. _tokenSource marks the current search. Starting a new search
 * cancels the old one, and a search whose token source has been replaced drops its results without
 * touching the list. _sortedColumnIndex and _sortedDirection hold the sort between searches, tab
 * switches and runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SearchF
{
    public partial class SearchViewControl : UserControl
    {
        #region Private Fields

        //結果リストの列
        private const int COLUMN_FOLDER = 1;

        /// <summary>
        /// The type column also marks folder rows: IsFolderItem compares its text with
        /// FOLDER_TYPE_NAME.
        /// </summary>
        private const int COLUMN_TYPE = 2;

        /// <summary>
        /// Only this column is compared as a number in CompareItems; every other column is compared
        /// as text.
        /// </summary>
        private const int COLUMN_SIZE = 3;

        /// <summary>
        /// CreateItem writes this into the type column for folder rows, and customListView1 is
        /// given it to recognise those rows.
        /// </summary>
        private const string FOLDER_TYPE_NAME = "ファイル フォルダー";

        /// <summary>
        /// The fields are fixed width and zero padded, so a plain string comparison of two dates
        /// gives time order, which CompareItems relies on.
        /// </summary>
        private const string DATE_FORMAT = "yyyy/MM/dd HH:mm";

        //大アイコン / 特大アイコンの大きさ
        private const int LARGE_ICON_SIZE = 96;

        /// <summary>
        /// Used for every view value other than Details, List and LargeIcon.
        /// </summary>
        private const int EXTRA_LARGE_ICON_SIZE = 256;

        /// <summary>
        /// Kept only so that the Load handler can start a search at once when a name was passed in.
        /// </summary>
        private readonly string _initialSearchName;

        /// <summary>
        /// Used to open new tabs for middle clicks and for Ctrl-selected favorites.
        /// </summary>
        private readonly MainForm _mainForm;

        /// <summary>
        /// Source of the search now running, or null when none is running. Search compares it by
        /// reference with its own source to tell whether it has been superseded.
        /// </summary>
        private CancellationTokenSource _tokenSource;

        /// <summary>
        /// -1 means unsorted; any other value is a list column index. This differs from
        /// SearchProperty.SortedColumnIndex, which is shifted by one.
        /// </summary>
        private int _sortedColumnIndex = -1;

        private ListSortDirection _sortedDirection = ListSortDirection.Ascending;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Setting comboBoxView.SelectedIndex last raises comboBoxView_SelectedIndexChanged, which
        /// sets the list view mode and image list for the restored view.
        /// </summary>
        public SearchViewControl(string initialSearchPath, string initialSearchName, string initialIndexFile, MainForm mainForm)
        {
            InitializeComponent();

            _mainForm = mainForm;
            _initialSearchName = initialSearchName;

            // These tell customListView1 which columns hold the folder and the type, and how to
            // colour folder text through GetFolderColor.
            customListView1.FolderColumnIndex = COLUMN_FOLDER;
            customListView1.FileTypeColumnIndex = COLUMN_TYPE;
            customListView1.FolderTypeName = FOLDER_TYPE_NAME;
            customListView1.GetFolderColor = GetFolderColor;

            //最初の検索条件 (指定がなければ設定の既定値)
            var settings = Settings.Instance;
            // The dropdowns are filled before the texts are set; SetItems keeps whatever text a
            // combo box already holds.
            SetRecentLists();
            SetSearchOptions();
            // A null argument falls back to the settings. For example, a null path with
            // UseLastPath off leaves the path box empty.
            comboBoxPath.Text = initialSearchPath ?? (settings.UseLastPath ? settings.LastPath : "");
            comboBoxName.Text = initialSearchName ?? "";
            comboBoxIndexFile.Text = initialIndexFile ?? settings.IndexFile;
            if (settings.SaveSortedColumn)
            {
                // The settings store the raw internal index, as Closing writes it, so no shift of
                // one is applied here.
                _sortedColumnIndex = settings.SortedColumnIndex;
                _sortedDirection = settings.SortedDirection;
            }
            // The combo box entries are taken to be in ViewType order, so the enum value is used
            // directly as the index.
            comboBoxView.SelectedIndex = (int)settings.ViewType;
        }

        #endregion Public Constructors

        #region Public Methods

        //*****************************************************************************
        //タブが選ばれたとき: 設定を読み直してフォーカスを移す
        //*****************************************************************************
        public void Activate()
        {
            // The settings may have been changed from another tab, so the dropdowns are refilled
            // and the cached rows dropped before repainting.
            SetRecentLists();
            customListView1.ItemCache.Clear();
            customListView1.Invalidate();
            // Focus goes to the path box or to the name box, depending on the user setting.
            if (Settings.Instance.SetFocusPathAtStartup)
            {
                comboBoxPath.Focus();
            }
            else
            {
                comboBoxName.Focus();
            }
        }

        //*****************************************************************************
        //タブが選ばれなくなったとき
        //*****************************************************************************
        public void DeActivate()
        {
            // Thumbnail loading is stopped so that a hidden tab does no background image work.
            customListView1.CancelThumbnailLoading();
        }

        //*****************************************************************************
        //終了時: 次回に引き継ぐ値を設定に保存
        //*****************************************************************************
        public void Closing()
        {
            var settings = Settings.Instance;
            // The path is always stored; the sort is stored only when the user has chosen to keep
            // it.
            settings.LastPath = comboBoxPath.Text;
            if (settings.SaveSortedColumn)
            {
                settings.SortedColumnIndex = _sortedColumnIndex;
                settings.SortedDirection = _sortedDirection;
            }
            settings.ViewType = (ViewType)comboBoxView.SelectedIndex;
        }

        //*****************************************************************************
        //検索条件をフォームに設定
        //(SortedColumnIndexは設定ダイアログのソート行の位置: 0と-1はソートしない、1以上は列+1)
        //*****************************************************************************
        public void SearchPropertyToForm(SearchProperty searchProperty, bool search)
        {
            comboBoxPath.Text = searchProperty.Path;
            comboBoxName.Text = searchProperty.Name;
            comboBoxIndexFile.Text = searchProperty.IndexFile;
            radioButtonEasy.Checked = searchProperty.SearchType == SearchType.Easy;
            radioButtonRegexp.Checked = searchProperty.SearchType == SearchType.Regexp;
            checkBoxIgnoreCase.Checked = searchProperty.IgnoreCase;
            checkBoxIgnoreWidth.Checked = searchProperty.IgnoreWidth;
            checkBoxNoSearchSubFolder.Checked = searchProperty.NoSearchSubFolder;
            // Converts the settings-row form to the internal index. Stored 0 or -1 gives -1 (no
            // sort); stored 3 gives 2 (the type column).
            _sortedColumnIndex = Math.Max(searchProperty.SortedColumnIndex, 0) - 1;
            _sortedDirection = searchProperty.SortedDirection;
            comboBoxView.SelectedIndex = (int)searchProperty.ViewType;
            UpdateTabText();
            if (search)
            {
                // The task is not awaited; Search reports its own errors by message box and status
                // text.
                var task = Search();
            }
        }

        #endregion Public Methods

        #region 検索

        //*****************************************************************************
        //検索 (実行中の検索は中止する)
        //*****************************************************************************
        internal async Task Search()
        {
            var condition = FormToSearchProperty();
            // Every check runs before any state changes, so a rejected search leaves the current
            // results and any running search untouched.
            if (condition.Name == "")
            {
                MessageBox.Show("ファイル名/フォルダー名を入力してください。", Application.ProductName);
                return;
            }
            // The folder must exist only for a folder walk. With an index file, Path is a folder
            // filter and may be a regular expression.
            if (condition.IndexFile == "" && !Directory.Exists(condition.Path))
            {
                MessageBox.Show("検索するフォルダーが存在しません。", Application.ProductName);
                return;
            }
            if (condition.IndexFile != "" && !File.Exists(condition.IndexFile))
            {
                MessageBox.Show("インデックスファイルが存在しません。", Application.ProductName);
                return;
            }

            Func<string, bool> isMatch;
            Func<string, bool> isTargetFolder;
            // Regex throws ArgumentException for an invalid pattern. Both predicates are built
            // here so that a bad name or folder pattern is reported before anything is cancelled
            // or cleared.
            try
            {
                isMatch = CreateMatcher(condition);
                // The folder predicate is only needed for index search; the folder walk does not
                // use it.
                isTargetFolder = condition.IndexFile != "" ? CreateFolderMatcher(condition) : null;
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show("正規表現が正しくありません。" + Environment.NewLine + ex.Message, Application.ProductName);
                return;
            }

            // Cancelling the previous search makes its await throw, or makes its later check see
            // that _tokenSource is no longer its own, so it stops without updating the UI.
            _tokenSource?.Cancel();
            var tokenSource = new CancellationTokenSource();
            // A local copy is kept so that the later identity checks compare against this search's
            // own source.
            _tokenSource = tokenSource;
            var token = tokenSource.Token;

            customListView1.ItemsClear();
            labelStatus.Text = "検索中...";
            UpdateTabText();
            if (condition.IndexFile != "")
            {
                // When the index file cannot be used, the search stops here with the list already
                // cleared.
                IndexFile.SetupIndexFile(condition.IndexFile, out bool enabled);
                if (!enabled)
                {
                    labelStatus.Text = "";
                    return;
                }
            }

            List<ListViewItem> items;
            // CreateItem reads type names through FileInfoUtility.Instance, so it is loaded before
            // the items are built and saved only after a search that was not cancelled.
            FileInfoUtility.Load();
            try
            {
                // Both the search and the building of the ListViewItems run off the UI thread.
                // Passing the token also prevents the task from starting if cancellation comes
                // first.
                items = await Task.Run(async () =>
                {
                    var found = condition.IndexFile == ""
                        ? SearchFolder(condition, isMatch, token)
                        : await SearchIndexFile(condition, isMatch, isTargetFolder, token);
                    return found.Select(f => CreateItem(f.Path, f.IsFolder)).ToList();
                }, token);
            }
            catch (OperationCanceledException)
            {
                // The cancel message is shown only when this search is still the current one, as
                // after the Cancel button, which cancels without replacing _tokenSource. A search
                // cancelled by a newer one leaves the status to the newer search.
                if (_tokenSource == tokenSource)
                {
                    labelStatus.Text = "検索を中止しました。";
                }
                return;
            }
            FileInfoUtility.Save();
            // A newer search started while this one was finishing, so these results are dropped.
            if (_tokenSource != tokenSource)
            {
                return;
            }
            // Clearing the field makes a later Cancel click a no-op.
            _tokenSource = null;

            // The list works in virtual mode, so it gets both the item list and its size.
            customListView1.Items = items;
            customListView1.VirtualListSize = items.Count;
            // The chosen sort is reapplied to the new results.
            SortItems();
            UpdateStatus();

            //最近使ったものに追加して保存
            var settings = Settings.Instance;
            var recentPaths = settings.RecentPaths;
            // Paths and names keep favorite flags; index files are kept as a plain recent list.
            // The settings are saved and the dropdowns refreshed at once.
            Settings.AddRecentFavoriteText(ref recentPaths, condition.Path, Properties.Settings.Default.MaxRecentPath);
            var recentNames = settings.RecentNames;
            Settings.AddRecentFavoriteText(ref recentNames, condition.Name, Properties.Settings.Default.MaxRecentName);
            var recentIndexFiles = settings.RecentIndexFiles;
            Settings.AddRecentText(ref recentIndexFiles, condition.IndexFile, Properties.Settings.Default.MaxRecentIndexFile);
            Settings.Save();
            SetRecentLists();
        }

        //*****************************************************************************
        //名前の一致判定を作成
        //かんたん: 空白で区切った語がすべて含まれる (* ? はワイルドカード)
        //正規表現: .NETの正規表現
        //*****************************************************************************
        private static Func<string, bool> CreateMatcher(SearchProperty condition)
        {
            var options = condition.IgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None;
            if (condition.SearchType == SearchType.Regexp)
            {
                // The match is unanchored, so the pattern may occur anywhere in the name.
                // IgnoreWidth has no effect in this mode.
                return new Regex(condition.Name, options).IsMatch;
            }

            // With IgnoreWidth set, the pattern is converted with StrConv. Names are converted the
            // same way in SearchFolder, and SearchIndexFile reads already converted names.
            string text = condition.IgnoreWidth ? StringUtility.StrConv(condition.Name) : condition.Name;
            // Splits on the ASCII space and the ideographic space. Escape turns * and ? into \*
            // and \?, and those become .* and . again. Example: "a*b c?" gives the patterns a.*b
            // and c., and "axb_cd" matches both.
            var regexes = text.Split(new[] { ' ', '　' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(word => new Regex(Regex.Escape(word).Replace(@"\*", ".*").Replace(@"\?", "."), options))
                .ToArray();
            // A name must match every word. A name made only of spaces yields no words, so All
            // returns true and every entry matches.
            return name => regexes.All(regex => regex.IsMatch(name));
        }

        //*****************************************************************************
        //インデックスファイルで検索するフォルダーの判定を作成
        //かんたん: フォルダーのパスとその下 (空なら全て)
        //正規表現: フォルダーのパスの正規表現に一致するフォルダー
        //*****************************************************************************
        private static Func<string, bool> CreateFolderMatcher(SearchProperty condition)
        {
            if (condition.SearchType == SearchType.Regexp)
            {
                // In regex mode the folder test always ignores case, whatever IgnoreCase says, and
                // NoSearchSubFolder is not applied.
                return new Regex(condition.Path, RegexOptions.IgnoreCase).IsMatch;
            }

            // Trailing separators are removed, so "C:\Data\" and "C:\Data" behave alike.
            string path = condition.Path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // With path "C:\Data", the folder "C:\Data" matches, and "C:\Data\Sub" matches unless
            // NoSearchSubFolder is set. "C:\Database" never matches, because a separator is
            // appended before the prefix test. An empty path accepts every folder.
            return folder => path == ""
                || string.Equals(folder, path, StringComparison.OrdinalIgnoreCase)
                || (!condition.NoSearchSubFolder && folder.StartsWith(path + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase));
        }

        //*****************************************************************************
        //フォルダーをたどって検索 (読めないフォルダーは飛ばす)
        //*****************************************************************************
        private static List<(string Path, bool IsFolder)> SearchFolder(SearchProperty condition, Func<string, bool> isMatch, CancellationToken token)
        {
            var found = new List<(string Path, bool IsFolder)>();
            // Names are width-converted only in easy mode, mirroring the conversion of the pattern
            // in CreateMatcher.
            Func<string, bool> isNameMatch = condition.IgnoreWidth && condition.SearchType == SearchType.Easy
                ? (name => isMatch(StringUtility.StrConv(name)))
                : isMatch;
            // An explicit stack gives a depth-first walk without recursion, so deep trees cannot
            // overflow the call stack. The start folder's own name is never tested.
            var folders = new Stack<string>();
            folders.Push(condition.Path);
            while (folders.Count > 0)
            {
                // Cancellation is checked once per folder, so a single very large folder is
                // finished before the check is made.
                token.ThrowIfCancellationRequested();
                string folder = folders.Pop();
                string[] files;
                string[] subFolders;
                try
                {
                    // If either listing fails, the folder is skipped as a whole, including
                    // everything below it.
                    files = Directory.GetFiles(folder);
                    subFolders = Directory.GetDirectories(folder);
                }
                catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
                {
                    continue;
                }
                // Within each folder, matching files are added before matching subfolders, and
                // subfolders are marked as folders.
                found.AddRange(files.Where(file => isNameMatch(Path.GetFileName(file))).Select(file => (file, false)));
                found.AddRange(subFolders.Where(subFolder => isNameMatch(Path.GetFileName(subFolder))).Select(subFolder => (subFolder, true)));
                if (!condition.NoSearchSubFolder)
                {
                    // Pushing in reverse means the subfolders are popped, and so visited, in the
                    // order GetDirectories returned them.
                    foreach (string subFolder in subFolders.Reverse())
                    {
                        folders.Push(subFolder);
                    }
                }
            }
            return found;
        }

        //*****************************************************************************
        //インデックスファイルで検索 (偏りインデックスファイルごとにタスクで読む)
        //*****************************************************************************
        private static async Task<List<(string Path, bool IsFolder)>> SearchIndexFile(SearchProperty condition, Func<string, bool> isMatch, Func<string, bool> isTargetFolder, CancellationToken token)
        {
            // The narrow form is used only when easy mode also ignores width, the same rule
            // SearchFolder applies.
            bool narrow = condition.IgnoreWidth && condition.SearchType == SearchType.Easy;
            // One task per partial index file; task i reads partial file i. NumSearchTask has to
            // match the number of partial files that exist.
            var tasks = Enumerable.Range(0, Properties.Settings.Default.NumSearchTask).Select(i => Task.Run(() =>
            {
                string partialFile = IndexFile.GetPartialFileName(IndexFile.GetTempIndexFile(condition.IndexFile), i);
                if (narrow)
                {
                    string narrowFile = IndexFile.GetPartialFileName(IndexFile.GetTempIndexFileNarrow(condition.IndexFile), i);
                    // Writes a converted copy of this partial file. Each line in it is followed by
                    // its converted form, and the reader below takes lines in pairs.
                    IndexFile.CreateIndexFileNarrow(partialFile, narrowFile);
                    partialFile = narrowFile;
                }

                //フォルダーのパス、ファイル数、ファイル名、フォルダー数、フォルダー名の順 (狭い形は各行の後に半角の行)
                var found = new List<(string Path, bool IsFolder)>();
                // The index files are read as Shift_JIS text.
                using (var sr = new StreamReader(partialFile, Encoding.GetEncoding("Shift_JIS")))
                {
                    string folder;
                    while ((folder = sr.ReadLine()) != null)
                    {
                        token.ThrowIfCancellationRequested();
                        if (narrow)
                        {
                            // Skips the converted copy of the folder line, since folders are
                            // tested on the original path.
                            sr.ReadLine();
                        }
                        // The folder test runs once per record. A folder that is not a target must
                        // still have all of its lines read, or the reader would lose its place in
                        // the layout.
                        bool isTarget = isTargetFolder(folder);
                        // False and then true follows the record layout: the file names come
                        // first, then the folder names.
                        foreach (bool isFolder in new[] { false, true })
                        {
                            int count = int.Parse(sr.ReadLine());
                            for (int j = 0; j < count; j++)
                            {
                                string name = sr.ReadLine();
                                // In narrow mode the original name builds the path and the
                                // converted name is matched.
                                string matchName = narrow ? sr.ReadLine() : name;
                                if (isTarget && isMatch(matchName))
                                {
                                    found.Add((Path.Combine(folder, name), isFolder));
                                }
                            }
                        }
                    }
                }
                return found;
            }, token)).ToArray();
            // WhenAll keeps task order, so results are grouped by partial file index. A cancelled
            // task makes the await throw, and Search catches that.
            return (await Task.WhenAll(tasks)).SelectMany(found => found).ToList();
        }

        //*****************************************************************************
        //結果の行を作成 (名前、フォルダー、種類、サイズ、更新日時)
        //*****************************************************************************
        private static ListViewItem CreateItem(string path, bool isFolder)
        {
            // Tag holds the full path, which is used to open the item, to copy paths and to build
            // program arguments.
            var item = new ListViewItem(Path.GetFileName(path)) { Tag = path };
            item.SubItems.Add(Path.GetDirectoryName(path));
            if (isFolder)
            {
                var info = new DirectoryInfo(path);
                item.SubItems.Add(FOLDER_TYPE_NAME);
                // Folder rows have an empty size, which ParseSize turns into -1 so they sort below
                // every file.
                item.SubItems.Add("");
                item.SubItems.Add(info.Exists ? info.LastWriteTime.ToString(DATE_FORMAT) : "");
            }
            else
            {
                var info = new FileInfo(path);
                item.SubItems.Add(FileInfoUtility.Instance.GetTypeName(path));
                // Rounds up to whole kilobytes: 0 bytes gives 0 KB, 1 byte gives 1 KB, 1025 bytes
                // gives 2 KB. N0 adds digit grouping, such as "1,234 KB". An entry that no longer
                // exists gets blank size and date.
                item.SubItems.Add(info.Exists ? $"{(info.Length + 1023) / 1024:N0} KB" : "");
                item.SubItems.Add(info.Exists ? info.LastWriteTime.ToString(DATE_FORMAT) : "");
            }
            return item;
        }

        //*****************************************************************************
        //フォルダーの文字色 (最初に一致したパターンの色、なければ既定の文字色)
        //*****************************************************************************
        private static Color GetFolderColor(string folder)
        {
            var settings = Settings.Instance;
            // Patterns and colours are paired by index, stopping at the shorter list. The first
            // case-insensitive prefix match wins: with the patterns "C:\Work" then "C:\", the
            // folder "c:\work\a" takes the first colour.
            for (int i = 0; i < settings.FolderPatterns.Count && i < settings.ForeColors.Count; i++)
            {
                if (folder.StartsWith(settings.FolderPatterns[i], StringComparison.OrdinalIgnoreCase))
                {
                    return settings.ForeColors[i];
                }
            }
            return Properties.Settings.Default.TextColor;
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Not awaited; Search reports its own problems.
            var task = Search();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancels the running search without clearing the field, so the cancelled search still
            // counts as current and shows the stopped message.
            _tokenSource?.Cancel();
        }

        //Enter: 結果リストでは開く、それ以外では検索
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // When a button is active, Enter is passed on so the button handles it. Otherwise the
            // key is consumed and either opens the selected row or searches.
            if (keyData == Keys.Enter && !(ActiveControl is Button))
            {
                if (customListView1.Focused)
                {
                    OpenItem();
                }
                else
                {
                    var task = Search();
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        //3つの引数で起動したときは、表示されたら検索する
        private void SearchViewControl_Load(object sender, EventArgs e)
        {
            // Only a name passed to the constructor starts a search; the other constructor
            // arguments alone do not.
            if (!string.IsNullOrEmpty(_initialSearchName))
            {
                var task = Search();
            }
        }

        #endregion 検索

        #region フォーム

        //*****************************************************************************
        //フォームの検索条件
        //*****************************************************************************
        private SearchProperty FormToSearchProperty()
        {
            // The title is the search name. The sort index is shifted up by one to the
            // settings-row form: -1 becomes 0 (none) and 2 becomes 3.
            return new SearchProperty()
            {
                Title = comboBoxName.Text,
                Path = comboBoxPath.Text,
                Name = comboBoxName.Text,
                IndexFile = comboBoxIndexFile.Text,
                SearchType = radioButtonEasy.Checked ? SearchType.Easy : SearchType.Regexp,
                IgnoreCase = checkBoxIgnoreCase.Checked,
                IgnoreWidth = checkBoxIgnoreWidth.Checked,
                NoSearchSubFolder = checkBoxNoSearchSubFolder.Checked,
                SortedColumnIndex = _sortedColumnIndex + 1,
                SortedDirection = _sortedDirection,
                ViewType = (ViewType)comboBoxView.SelectedIndex
            };
        }

        //*****************************************************************************
        //設定の検索の既定値をフォームに設定
        //*****************************************************************************
        private void SetSearchOptions()
        {
            var settings = Settings.Instance;
            radioButtonEasy.Checked = settings.SearchType == SearchType.Easy;
            radioButtonRegexp.Checked = settings.SearchType == SearchType.Regexp;
            // Case sensitivity has separate defaults for the two modes; width has an easy-mode
            // default only.
            checkBoxIgnoreCase.Checked = settings.SearchType == SearchType.Easy ? settings.IgnoreCaseEasy : settings.IgnoreCaseRegexp;
            checkBoxIgnoreWidth.Checked = settings.IgnoreWidthEasy;
            checkBoxNoSearchSubFolder.Checked = settings.NoSearchSubFolder;
        }

        //*****************************************************************************
        //最近使ったものをドロップダウンに設定 (お気に入りが先)
        //*****************************************************************************
        private void SetRecentLists()
        {
            var settings = Settings.Instance;
            // OrderBy on !IsFavorite puts favorites (false) first. OrderBy is stable, so each
            // group keeps its stored order.
            SetItems(comboBoxPath, settings.RecentPaths.OrderBy(f => !f.IsFavorite).Select(f => f.Text));
            SetItems(comboBoxName, settings.RecentNames.OrderBy(f => !f.IsFavorite).Select(f => f.Text));
            SetItems(comboBoxIndexFile, settings.RecentIndexFiles);
        }

        private static void SetItems(ComboBox comboBox, IEnumerable<string> items)
        {
            // The text is saved and restored around replacing the items, so the value already in
            // the box survives the refresh.
            string text = comboBox.Text;
            comboBox.BeginUpdate();
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items.Cast<object>().ToArray());
            comboBox.EndUpdate();
            comboBox.Text = text;
        }

        //タブの名前は検索する名前 (なければフォルダー)
        private void UpdateTabText()
        {
            if (Parent is TabPage tabPage)
            {
                // The name is preferred; the path is used when the name is empty. The close suffix
                // is appended for CustomTabControl. Nothing happens until the control sits in a
                // TabPage.
                tabPage.Text = (comboBoxName.Text != "" ? comboBoxName.Text : comboBoxPath.Text) + CustomTabControl.CLOSE_SUFFIX;
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            // The constructor runs before the control is placed in a tab, so the title is set here
            // once the parent is known.
            base.OnParentChanged(e);
            UpdateTabText();
        }

        //全角と半角の区別は「かんたん」だけ
        private void radioButtonEasy_CheckedChanged(object sender, EventArgs e)
        {
            // Width folding is applied only in easy mode, in both CreateMatcher and the search
            // methods, so the box is disabled for regex.
            checkBoxIgnoreWidth.Enabled = radioButtonEasy.Checked;
        }

        private void buttonSelectIndexFile_Click(object sender, EventArgs e)
        {
            // Only files with the compressed index extension are offered.
            using (var ofd = new OpenFileDialog { Filter = $"{IndexFile.FILE_TYPE}|*{IndexFile.INDEX_FILE_EXTENSION_COMPRESSION}" })
            {
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    comboBoxIndexFile.Text = ofd.FileName;
                }
            }
        }

        private void buttonClearIndexFile_Click(object sender, EventArgs e)
        {
            comboBoxIndexFile.Text = "";
        }

        #endregion フォーム

        #region 結果リスト

        //*****************************************************************************
        //表示の切り替え (大アイコン / 特大アイコンは画像の大きさを変える)
        //*****************************************************************************
        private void comboBoxView_SelectedIndexChanged(object sender, EventArgs e)
        {
            var viewType = (ViewType)comboBoxView.SelectedIndex;
            // Cached large images are dropped because their size may change with the view.
            customListView1.LargeImageCacheClear();
            switch (viewType)
            {
                case ViewType.Details:
                    customListView1.View = View.Details;
                    break;
                case ViewType.List:
                    customListView1.View = View.List;
                    break;
                default:
                    // LargeIcon uses 96-pixel images; any other icon view uses 256.
                    int size = viewType == ViewType.LargeIcon ? LARGE_ICON_SIZE : EXTRA_LARGE_ICON_SIZE;
                    // The old image list is disposed before it is replaced, to release its images.
                    // Details and List keep whatever list is already set.
                    customListView1.LargeImageList?.Dispose();
                    customListView1.LargeImageList = new ImageList { ImageSize = new Size(size, size), ColorDepth = ColorDepth.Depth32Bit };
                    customListView1.View = View.LargeIcon;
                    break;
            }
            customListView1.Invalidate();
        }

        //*****************************************************************************
        //列の見出しをクリックしたらソート (同じ列なら逆順)
        //*****************************************************************************
        private void customListView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the sorted column reverses the order; clicking another column sorts it
            // ascending.
            if (e.Column == _sortedColumnIndex)
            {
                _sortedDirection = _sortedDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            }
            else
            {
                _sortedColumnIndex = e.Column;
                _sortedDirection = ListSortDirection.Ascending;
            }
            SortItems();
        }

        private void SortItems()
        {
            int column = _sortedColumnIndex;
            // An index outside the columns, such as -1 or a saved index above the column count,
            // leaves the items unsorted and clears the sort mark.
            if (column < 0 || column >= customListView1.Columns.Count)
            {
                customListView1.SortColumn = -1;
                return;
            }
            int sign = _sortedDirection == ListSortDirection.Ascending ? 1 : -1;
            // Every comparison is multiplied by the sign, so descending order just reverses the
            // comparer's result.
            customListView1.Items.Sort((x, y) => sign * CompareItems(x.SubItems[column].Text, y.SubItems[column].Text, column));
            customListView1.SortColumn = column;
            customListView1.SortOrder = _sortedDirection == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            // Sorting moves items to new indexes, so the cached rows and the selected indices
            // would point at the wrong items; both are cleared before repainting.
            customListView1.ItemCache.Clear();
            customListView1.SelectedIndices.Clear();
            customListView1.Invalidate();
        }

        //サイズは数値で、それ以外は文字列で比べる (日時は書式から文字列順が時刻順)
        private static int CompareItems(string x, string y, int column)
        {
            if (column == COLUMN_SIZE)
            {
                // Sizes compare as numbers, so "9 KB" sorts before "10 KB" even though the strings
                // would sort the other way.
                return ParseSize(x).CompareTo(ParseSize(y));
            }
            return string.Compare(x, y, StringComparison.CurrentCultureIgnoreCase);
        }

        private static long ParseSize(string text)
        {
            // Keeps only the digits: "1,234 KB" gives 1234. An empty string leaves nothing to
            // parse, so the result is -1.
            return long.TryParse(new string(text.Where(char.IsDigit).ToArray()), out long size) ? size : -1;
        }

        private void UpdateStatus()
        {
            int selectedCount = customListView1.SelectedIndices.Count;
            // Example: 120 results with 3 selected gives "120 個の項目  3 個の項目を選択"; with nothing
            // selected, only the count is shown.
            labelStatus.Text = $"{customListView1.Items.Count} 個の項目" + (selectedCount > 0 ? $"  {selectedCount} 個の項目を選択" : "");
        }

        private void customListView1_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            UpdateStatus();
        }

        #endregion 結果リスト
        #region 結果の操作

        //選んでいる項目 (なければnull)
        private ListViewItem GetSelectedItem()
        {
            // The index is checked against the item count and the current selection, because
            // LastSelectedIndex can be stale after the list changes.
            int index = customListView1.LastSelectedIndex;
            if (index < 0 || index >= customListView1.Items.Count || !customListView1.SelectedIndices.Contains(index))
            {
                return null;
            }
            return customListView1.Items[index];
        }

        //マウスの下の項目 (なければnull)
        private ListViewItem GetItemAtCursor()
        {
            // HitTest gives a null Item when the cursor is over no row.
            return customListView1.HitTest(customListView1.PointToClient(Cursor.Position)).Item;
        }

        private IEnumerable<string> GetColumnNames()
        {
            return customListView1.Columns.Cast<ColumnHeader>().Select(column => column.Text);
        }

        private static bool IsFolderItem(ListViewItem item)
        {
            // A row counts as a folder only by its type text.
            return item.SubItems[COLUMN_TYPE].Text == FOLDER_TYPE_NAME;
        }

        private static void StartProcess(ProcessStartInfo startInfo)
        {
            try
            {
                // Process.Start can return null when the shell reuses a running process. The
                // handle is released at once without waiting, and a start failure is shown to the
                // user.
                Process.Start(startInfo)?.Dispose();
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName);
            }
        }

        //*****************************************************************************
        //選んでいる項目をその種類のプログラムで開く
        //*****************************************************************************
        private void OpenItem()
        {
            var item = GetSelectedItem();
            if (item != null)
            {
                // Shell execute opens the path with the program associated with its type.
                StartProcess(new ProcessStartInfo((string)item.Tag) { UseShellExecute = true });
            }
        }

        private void customListView1_DoubleClick(object sender, EventArgs e)
        {
            OpenItem();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenItem();
        }

        private void openFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var item = GetSelectedItem();
            if (item != null)
            {
                // Opens the row's parent folder, not the item itself.
                StartProcess(new ProcessStartInfo(item.SubItems[COLUMN_FOLDER].Text) { UseShellExecute = true });
            }
        }

        //*****************************************************************************
        //右クリックメニューに項目を開くプログラムを入れる (フォルダーにはフォルダー用のもの)
        //*****************************************************************************
        private void contextMenuStripList_Opening(object sender, CancelEventArgs e)
        {
            var menuItems = contextMenuStripList.Items;
            // Removes the program entries added at the last opening, which sit between the two
            // separators, so they are not duplicated.
            while (menuItems[menuItems.IndexOf(toolStripSeparator1) + 1] != toolStripSeparator2)
            {
                menuItems.RemoveAt(menuItems.IndexOf(toolStripSeparator1) + 1);
            }

            // For a right click the row under the cursor is used; when there is none, as when the
            // menu is opened from the keyboard, the selected row is used.
            var item = GetItemAtCursor() ?? GetSelectedItem();
            openToolStripMenuItem.Enabled = item != null;
            openFolderToolStripMenuItem.Enabled = item != null;
            if (item == null)
            {
                return;
            }
            string path = (string)item.Tag;
            // Only programs meant for the row's kind, folder or file, are listed.
            foreach (var program in Settings.Instance.OpeningPrograms.Where(p => p.ForFolder == IsFolderItem(item)))
            {
                // TrimStart removes the leading space when Option is empty, so an empty option
                // with path C:\a.txt gives "C:\a.txt" in quotes and nothing else.
                var arguments = $"{program.Option} \"{path}\"".TrimStart();
                // Inserting before the second separator keeps the programs in settings order. The
                // lambda uses this iteration's program and arguments.
                menuItems.Insert(menuItems.IndexOf(toolStripSeparator2), new ToolStripMenuItem(program.Title, null,
                    (s, args) => StartProcess(new ProcessStartInfo(program.ProgramPath, arguments) { UseShellExecute = false })));
            }
        }

        //*****************************************************************************
        //中クリックした項目のフォルダーを新しいタブで開く (フォルダーの行はそのフォルダー)
        //*****************************************************************************
        private void customListView1_MiddleButtonClick(object sender, EventArgs e)
        {
            OpenFolderInNewTab();
        }

        //Monoでは中ボタンのメッセージがWndProcに来ないので、MouseUpで受ける
        private void customListView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                OpenFolderInNewTab();
            }
        }

        private void OpenFolderInNewTab()
        {
            var item = GetItemAtCursor();
            if (item == null)
            {
                return;
            }
            // A folder row opens that folder itself; a file row opens the folder that contains it.
            string folder = IsFolderItem(item) ? (string)item.Tag : item.SubItems[COLUMN_FOLDER].Text;
            var searchProperty = FormToSearchProperty();
            // In regex index search the path is a pattern, so the folder is escaped: "C:\a.b"
            // becomes "C:\\a\.b" and matches only that folder.
            searchProperty.Path = searchProperty.SearchType == SearchType.Regexp && searchProperty.IndexFile != "" ? Regex.Escape(folder) : folder;
            // The new tab takes every other condition from this tab's inputs.
            _mainForm.CreateNewTab(searchProperty);
        }

        //*****************************************************************************
        //リストをクリップボードにコピー (選んでいる行、なければ全ての行)
        //*****************************************************************************
        private void copyListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var settings = Settings.Instance;
            using (var form = new ListSettingForm
            {
                ListItemType = settings.ListItemType,
                ListWithHeader = settings.ListWithHeader,
                ListSeparator = settings.ListSeparator,
                ListWithExtension = settings.ListWithExtension
            })
            {
                // Cancelling the dialog copies nothing. The chosen options are saved before the
                // copy is made.
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                settings.ListItemType = form.ListItemType;
                settings.ListWithHeader = form.ListWithHeader;
                settings.ListSeparator = form.ListSeparator;
                settings.ListWithExtension = form.ListWithExtension;
                Settings.Save();
            }

            // Selected rows are taken in index order, so the copy follows the list order rather
            // than the order of selection.
            var items = customListView1.SelectedIndices.Count > 0
                ? customListView1.SelectedIndices.OrderBy(i => i).Select(i => customListView1.Items[i])
                : customListView1.Items;
            string text = CreateListText(items, GetColumnNames(),
                settings.ListItemType, settings.ListWithHeader, settings.ListSeparator, settings.ListWithExtension);
            // Clipboard.SetText rejects an empty string, so nothing is copied when the text is
            // empty.
            if (text != "")
            {
                Clipboard.SetText(text);
            }
        }

        //*****************************************************************************
        //コピーするリストの文字列
        //全て: 全ての列をタブ区切りで1行ずつ / パス: フルパス / 名前: 名前 (区切り文字でつなぐ)
        //区切り文字の \t と \r\n はタブと改行
        //*****************************************************************************
        internal static string CreateListText(IEnumerable<ListViewItem> items, IEnumerable<string> columnNames, ListItemType listItemType, bool withHeader, string separator, bool withExtension)
        {
            // Turns the typed two-character escapes into real characters: a separator entered as
            // \r\n joins the entries with line breaks.
            separator = separator.Replace(@"\t", "\t").Replace(@"\r\n", "\r\n");
            switch (listItemType)
            {
                case ListItemType.All:
                    // The All form ignores the separator and the extension option: every column is
                    // joined by tabs, one row per line.
                    var lines = items.Select(item => string.Join("\t", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(subItem => subItem.Text)));
                    return string.Join("\r\n", withHeader ? new[] { string.Join("\t", columnNames) }.Concat(lines) : lines);
                case ListItemType.Path:
                    return string.Join(separator, items.Select(item => (string)item.Tag));
                default:
                    // The item text is the name column, so the extension is removed only when
                    // withExtension is off: "a.txt" becomes "a".
                    return string.Join(separator, items.Select(item => withExtension ? item.Text : Path.GetFileNameWithoutExtension(item.Text)));
            }
        }

        #endregion 結果の操作

        #region 設定とお気に入り

        //*****************************************************************************
        //設定ダイアログを開き、OKなら設定とお気に入りを保存してタブに反映
        //*****************************************************************************
        private void buttonSetting_Click(object sender, EventArgs e)
        {
            var settings = Settings.Instance;
            // The lists are copied, so edits made in the dialog reach the settings only after OK.
            using (var form = new SettingForm(new string[0])
            {
                IndexFile = settings.IndexFile,
                SearchType = settings.SearchType,
                IgnoreCaseEasy = settings.IgnoreCaseEasy,
                IgnoreWidthEasy = settings.IgnoreWidthEasy,
                IgnoreCaseRegexp = settings.IgnoreCaseRegexp,
                NoSearchSubFolder = settings.NoSearchSubFolder,
                SearchFolder = settings.SearchFolder,
                DestIndexFile = settings.DestIndexFile,
                NoIndexFile = settings.NoIndexFile,
                UseLastPath = settings.UseLastPath,
                SetFocusPathAtStartup = settings.SetFocusPathAtStartup,
                RecentIndexFiles = new List<string>(settings.RecentIndexFiles),
                RecentPaths = new List<FavoriteText>(settings.RecentPaths),
                RecentNames = new List<FavoriteText>(settings.RecentNames),
                FolderPatterns = new List<string>(settings.FolderPatterns),
                ForeColors = new List<Color>(settings.ForeColors),
                SaveSortedColumn = settings.SaveSortedColumn,
                OpeningPrograms = new List<ProgramProperty>(settings.OpeningPrograms),
                FavoriteSearchProperties = new List<SearchProperty>(SearchSettings.Instance.SearchProperties),
                ColumnNameList = new[] { "なし" }.Concat(GetColumnNames()).ToList()
            })
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                settings.IndexFile = form.IndexFile;
                settings.SearchType = form.SearchType;
                settings.IgnoreCaseEasy = form.IgnoreCaseEasy;
                settings.IgnoreWidthEasy = form.IgnoreWidthEasy;
                settings.IgnoreCaseRegexp = form.IgnoreCaseRegexp;
                settings.NoSearchSubFolder = form.NoSearchSubFolder;
                settings.SearchFolder = form.SearchFolder;
                settings.DestIndexFile = form.DestIndexFile;
                settings.NoIndexFile = form.NoIndexFile;
                settings.UseLastPath = form.UseLastPath;
                settings.SetFocusPathAtStartup = form.SetFocusPathAtStartup;
                settings.RecentIndexFiles = form.RecentIndexFiles;
                settings.RecentPaths = form.RecentPaths;
                settings.RecentNames = form.RecentNames;
                settings.FolderPatterns = form.FolderPatterns;
                settings.ForeColors = form.ForeColors;
                settings.SaveSortedColumn = form.SaveSortedColumn;
                settings.OpeningPrograms = form.OpeningPrograms;
                SearchSettings.Instance.SearchProperties = form.FavoriteSearchProperties;
            }
            // Both setting stores are saved, then the dropdowns, default options and list colours
            // are refreshed in this tab.
            Settings.Save();
            SearchSettings.Save();

            SetRecentLists();
            SetSearchOptions();
            customListView1.ItemCache.Clear();
            customListView1.Invalidate();
        }

        //*****************************************************************************
        //お気に入りの一覧 (選ぶとこのタブで検索、Ctrlを押しながら選ぶと新しいタブで開く)
        //*****************************************************************************
        private void buttonFavorite_Click(object sender, EventArgs e)
        {
            // The menu is rebuilt on every click, so it always reflects the favorites currently
            // saved.
            contextMenuStripFavorite.Items.Clear();
            foreach (var searchProperty in SearchSettings.Instance.SearchProperties)
            {
                contextMenuStripFavorite.Items.Add(new ToolStripMenuItem(searchProperty.Title, null, (s, args) =>
                {
                    // The Ctrl state is read when the item is chosen, not when the menu opened.
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        _mainForm.CreateNewTab(searchProperty);
                    }
                    else
                    {
                        SearchPropertyToForm(searchProperty, true);
                    }
                })
                {
                    ToolTipText = "Ctrlを押しながら選ぶと新しいタブで開きます"
                });
            }
            // The menu opens just below the button.
            contextMenuStripFavorite.Show(buttonFavorite, new Point(0, buttonFavorite.Height));
        }

        #endregion 設定とお気に入り
    }
}
