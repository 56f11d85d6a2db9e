/*
 * Drives SearchViewControl on a temporary tree. Four conditions are searched directly and through
 * an index file and must list the same relative paths. A regex search on a folder whose name holds
 * a backslash still finds its file. CreateListText is checked for each list format. The Search
 * helper fills the form from a SearchProperty, runs the search task, waits by pumping messages and
 * reads paths from the list items' Tags.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SearchF.Tests
{
    public class SearchViewControlTests
    {
        /// <summary>
        /// A trailing slash makes a folder entry; expected results show folder names can match too.
        /// </summary>
        private static readonly string[] Tree =
        {
            "report 2024.txt", "report_final.doc", "memo.txt", "ＡＢＣ　１２３ガ.txt",
            "sub/report old.txt", "sub/Report folder/", "sub/deep/final.md"
        };

        //タブで検索して、見つかったパスを木からの相対パスで返す
        private static string[] Search(SearchViewControl view, string folder, SearchProperty condition)
        {
            // Loads the condition into the form's controls so Search reads it as user input.
            view.SearchPropertyToForm(condition, false);
            var task = view.Search();
            // The task is awaited by pumping messages rather than blocking the UI thread.
            TestUtility.PumpUntil(() => task.IsCompleted);
            var list = view.Controls.OfType<CustomListView>().Single();
            // Tags hold full paths; folder plus separator is stripped and backslashes turned to
            // slashes, e.g. folder/sub/report old.txt gives sub/report old.txt, then sorted
            // ordinally.
            return list.Items.Select(item => ((string)item.Tag).Substring(folder.Length + 1).Replace('\\', '/')).OrderBy(path => path, StringComparer.Ordinal).ToArray();
        }

        private static SearchProperty[] Conditions(string folder, string indexFile)
        {
            // Wildcard with a space, case-sensitive anchored regex, width- and case-insensitive
            // text, and a search without subfolders.
            return new[]
            {
                new SearchProperty { Path = folder, Name = "rep*t .TXT", IgnoreCase = true, IndexFile = indexFile },
                new SearchProperty { Path = folder, Name = "^Rep", SearchType = SearchType.Regexp, IndexFile = indexFile },
                new SearchProperty { Path = folder, Name = "abc 123ｶﾞ", IgnoreCase = true, IgnoreWidth = true, IndexFile = indexFile },
                new SearchProperty { Path = folder, Name = "report", NoSearchSubFolder = true, IndexFile = indexFile }
            };
        }

        [Fact]
        public void Search_FolderTree_ListsMatchingFilesAndFolders()
        {
            TestUtility.ResetSettings();
            string folder = TestUtility.CreateTree(Tree);
            using (var mainForm = new MainForm(folder, null, null))
            {
                var view = TestUtility.ShowMainForm(mainForm);
                var results = Conditions(folder, "").Select(condition => Search(view, folder, condition)).ToArray();

                // The expected rows show the space splits terms that must all match:
                // report_final.doc has no .txt and is left out.
                Assert.Equal(new[] { "report 2024.txt", "sub/report old.txt" }, results[0]);
                // Case-sensitive, so only the folder name starting with capital R matches.
                Assert.Equal(new[] { "sub/Report folder" }, results[1]);
                // Half-width kana and ASCII match the full-width name, its full-width space
                // included, when IgnoreWidth is set.
                Assert.Equal(new[] { "ＡＢＣ　１２３ガ.txt" }, results[2]);
                // Only top-level names containing report; sub/report old.txt is excluded.
                Assert.Equal(new[] { "report 2024.txt", "report_final.doc" }, results[3]);
                // The searched folder becomes the most recent path.
                Assert.Equal(folder, Settings.Instance.RecentPaths[0].Text);
            }
        }

        [Fact]
        public void Search_WithIndexFile_GivesSameRowsAsFolder()
        {
            TestUtility.ResetSettings();
            string folder = TestUtility.CreateTree(Tree);
            // Kept outside the tree so both searches see the same set of files.
            string indexFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + IndexFile.INDEX_FILE_EXTENSION_COMPRESSION);
            new IndexFile(folder, indexFile, "").Create(CancellationToken.None);
            using (var mainForm = new MainForm(null, null, null))
            {
                var view = TestUtility.ShowMainForm(mainForm);
                // Pairs each condition with its index-file twin.
                foreach (var (withoutIndex, withIndex) in Conditions(folder, "").Zip(Conditions(folder, indexFile), (a, b) => (a, b)))
                {
                    Assert.Equal(Search(view, folder, withoutIndex), Search(view, folder, withIndex));
                }
                // Used four times but listed once, so repeats are not added.
                Assert.Equal(indexFile, Settings.Instance.RecentIndexFiles.Single());
            }
        }

        [Fact]
        public void Search_RegexWithoutIndexFile_TakesFolderPathAsIs()
        {
            TestUtility.ResetSettings();
            // \q is not a valid regex escape, so a search that put this folder path into a pattern
            // would fail instead of finding report.txt.
            string folder = Path.Combine(TestUtility.CreateTree(@"a\qb/report.txt"), @"a\qb");
            using (var mainForm = new MainForm(null, null, null))
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                var view = TestUtility.ShowMainForm(mainForm);
                //メッセージボックスが出たら閉じる (検索は行われない)
                timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(form => form != mainForm).ToList().ForEach(form => form.Close());
                timer.Start();

                Assert.Equal(new[] { "report.txt" }, Search(view, folder, new SearchProperty { Path = folder, Name = "^rep", SearchType = SearchType.Regexp }));
            }
        }

        [Fact]
        public void CreateListText_BuildsAllPathAndNameLists()
        {
            // Two rows of five columns; the folder row has an empty size.
            var items = new[]
            {
                new ListViewItem(new[] { "a.txt", "/d", "TXT ファイル", "1 KB", "2026/01/02 03:04" }) { Tag = "/d/a.txt" },
                new ListViewItem(new[] { "sub.old", "/d", "ファイル フォルダー", "", "2026/01/02 03:05" }) { Tag = "/d/sub.old" }
            };
            var columns = new[] { "名前", "フォルダー", "種類", "サイズ", "更新日時" };

            // With the header flag, column titles come first; rows split by CRLF, cells by tabs,
            // so the empty size gives two tabs in a row.
            Assert.Equal("名前\tフォルダー\t種類\tサイズ\t更新日時\r\na.txt\t/d\tTXT ファイル\t1 KB\t2026/01/02 03:04\r\nsub.old\t/d\tファイル フォルダー\t\t2026/01/02 03:05",
                SearchViewControl.CreateListText(items, columns, ListItemType.All, true, ",", false));
            Assert.Equal("a.txt\t/d\tTXT ファイル\t1 KB\t2026/01/02 03:04\r\nsub.old\t/d\tファイル フォルダー\t\t2026/01/02 03:05",
                SearchViewControl.CreateListText(items, columns, ListItemType.All, false, ",", false));
            // Paths come from Tag, and the escape text \t becomes a real tab separator.
            Assert.Equal("/d/a.txt\t/d/sub.old", SearchViewControl.CreateListText(items, columns, ListItemType.Path, true, @"\t", false));
            // Names lose their extension, even the folder: sub.old gives sub.
            Assert.Equal("a\r\nsub", SearchViewControl.CreateListText(items, columns, ListItemType.Name, true, @"\r\n", false));
            // With the last flag true the extension is kept.
            Assert.Equal("a.txt,sub.old", SearchViewControl.CreateListText(items, columns, ListItemType.Name, true, ",", true));
        }
    }
}
