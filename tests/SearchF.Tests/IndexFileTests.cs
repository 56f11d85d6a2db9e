/*
 * Tests IndexFile and the forms that use it: building an index from a tree while skipping folders
 * holding a marker file, leaving an existing index alone when cancelled, failing ExtractFile
 * cleanly on bad archives, writing temp, partial and narrow files on Synchronize, and reporting
 * both of two synchronize clicks. ReadIndex extracts an index to a temp file and reads it as
 * Shift_JIS so tests can compare text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SearchF.Tests
{
    public class IndexFileTests
    {
        /// <summary>
        /// Asserts success before reading so a failed extraction is reported as such, not as a
        /// content mismatch.
        /// </summary>
        private static string ReadIndex(string indexFile)
        {
            string extracted = Path.GetTempFileName();
            IndexFile.ExtractFile(indexFile, extracted, out bool success);
            Assert.True(success);
            return File.ReadAllText(extracted, Encoding.GetEncoding("Shift_JIS"));
        }

        [Fact]
        public void CreateIndexFileForm_WritesIndexAndSkipsFolderWithNoIndexFile()
        {
            TestUtility.ResetSettings();
            // skip/noindex.flag marks the skip folder, so c.txt and inner/d.txt are expected to be
            // left out.
            string folder = TestUtility.CreateTree("a.txt", "sub/b.txt", "skip/noindex.flag", "skip/c.txt", "skip/inner/d.txt");
            string indexFile = Path.Combine(folder, "tree" + IndexFile.INDEX_FILE_EXTENSION_COMPRESSION);

            // The third argument is the marker file name that excludes a folder.
            var form = new CreateIndexFileForm(folder, indexFile, "noindex.flag");
            form.Show();
            // The form disposes itself when indexing ends, so the test waits for that.
            TestUtility.PumpUntil(() => form.IsDisposed);

            string index = ReadIndex(indexFile);
            Assert.StartsWith(folder + Environment.NewLine, index);
            Assert.Contains("a.txt", index);
            // Expected layout for a folder: its path line, a line holding 1, then the file name
            // b.txt.
            Assert.Contains(Path.Combine(folder, "sub") + Environment.NewLine + "1" + Environment.NewLine + "b.txt", index);
            Assert.DoesNotContain("c.txt", index);
            // No inner means the marker excludes the whole subtree, not only its direct files.
            Assert.DoesNotContain("inner", index);
        }

        [Fact]
        public void Create_Cancelled_LeavesExistingIndexFileUnchanged()
        {
            string folder = TestUtility.CreateTree("a.txt");
            string indexFile = Path.Combine(folder, "old" + IndexFile.INDEX_FILE_EXTENSION_COMPRESSION);
            // Plain text stands in place of an earlier index; its content must survive the
            // cancelled run.
            File.WriteAllText(indexFile, "old index");
            var tokenSource = new CancellationTokenSource();
            // Cancelled before Create starts; ThrowsAny also accepts subclasses such as
            // TaskCanceledException.
            tokenSource.Cancel();

            Assert.ThrowsAny<OperationCanceledException>(() => new IndexFile(folder, indexFile, "").Create(tokenSource.Token));
            Assert.Equal("old index", File.ReadAllText(indexFile));
        }

        [Fact]
        public void ExtractFile_BrokenOrEmptyArchive_FailsAndRemovesTempFolder()
        {
            string folder = TestUtility.CreateTree("broken.searchic");
            string emptyArchive = Path.Combine(folder, "empty.searchic");
            File.WriteAllBytes(emptyArchive, new byte[] { 0x50, 0x4B, 0x05, 0x06 }.Concat(new byte[18]).ToArray());
            // Temp folder count before the calls; an equal count after shows each failed
            // extraction removes its own temp folder.
            int tempFolders = Directory.GetDirectories(IndexFile.GetParentTempDirectory()).Length;

            // One input made by CreateTree and one written from fixed bytes; both must report
            // failure.
            foreach (string indexFile in new[] { Path.Combine(folder, "broken.searchic"), emptyArchive })
            {
                IndexFile.ExtractFile(indexFile, Path.Combine(folder, "index.txt"), out bool success);
                Assert.False(success);
            }
            Assert.Equal(tempFolders, Directory.GetDirectories(IndexFile.GetParentTempDirectory()).Length);
        }

        [Fact]
        public void Synchronize_WritesTempIndexWithPartialAndNarrowFiles()
        {
            // The full-width name is what the narrow files are expected to hold in half-width
            // form.
            string folder = TestUtility.CreateTree("ａｂｃ.txt", "sub/b.txt");
            // A random name keeps temp files derived from this path apart from other runs.
            string indexFile = Path.Combine(folder, "sync" + Guid.NewGuid().ToString("N") + IndexFile.INDEX_FILE_EXTENSION_COMPRESSION);
            new IndexFile(folder, indexFile, "").Create(CancellationToken.None);
            string brokenIndexFile = Path.Combine(folder, "broken" + Guid.NewGuid().ToString("N") + IndexFile.INDEX_FILE_EXTENSION_COMPRESSION);
            // A broken index listed first, so Synchronize is expected to go on to the valid one
            // after it.
            File.WriteAllText(brokenIndexFile, "broken");

            IndexFile.Synchronize(new List<string> { brokenIndexFile, indexFile }, CancellationToken.None);

            string tempIndexFile = IndexFile.GetTempIndexFile(indexFile);
            // The temp index must match the extracted index text.
            Assert.Equal(ReadIndex(indexFile), File.ReadAllText(tempIndexFile, Encoding.GetEncoding("Shift_JIS")));
            // One partial file per NumSearchTask, for both the temp index and the narrow temp
            // index.
            for (int i = 0; i < Properties.Settings.Default.NumSearchTask; i++)
            {
                Assert.True(File.Exists(IndexFile.GetPartialFileName(tempIndexFile, i)));
                Assert.True(File.Exists(IndexFile.GetPartialFileName(IndexFile.GetTempIndexFileNarrow(indexFile), i)));
            }
            // In the first narrow partial file the original name line is followed by its narrowed
            // form.
            Assert.Contains("ａｂｃ.txt" + Environment.NewLine + "abc.txt", File.ReadAllText(IndexFile.GetPartialFileName(IndexFile.GetTempIndexFileNarrow(indexFile), 0), Encoding.GetEncoding("Shift_JIS")));
        }

        [Fact]
        public void SettingDialog_SynchronizeClickedTwice_ReportsBothRuns()
        {
            TestUtility.ResetSettings();
            string folder = TestUtility.CreateTree("a.txt");
            string indexFile = Path.Combine(folder, "twice" + IndexFile.INDEX_FILE_EXTENSION_COMPRESSION);
            new IndexFile(folder, indexFile, "").Create(CancellationToken.None);
            // The settings dialog's synchronize button works on RecentIndexFiles.
            Settings.Instance.RecentIndexFiles = new List<string> { indexFile };
            int messages = 0;
            using (var form = new SettingForm(new string[0]))
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                //同期の結果のメッセージを数えて閉じる
                timer.Tick += (sender, e) =>
                {
                    // Finds an open form whose type is declared inside MessageBox, counts it and
                    // closes it so the dialog can continue.
                    var box = Application.OpenForms.OfType<Form>().LastOrDefault(f => f.GetType().DeclaringType == typeof(MessageBox));
                    if (box != null)
                    {
                        messages++;
                        box.Close();
                    }
                };
                timer.Start();
                form.Show();
                TestUtility.Find<TabControl>(form, "tabControlSettings").SelectedTab = TestUtility.Find<TabPage>(form, "tabPageIndexFile");
                var button = TestUtility.Find<Button>(form, "buttonSynchronizeIndexFile");
                // Two clicks in a row; the test waits for two messages, so a click that reports
                // nothing keeps it waiting.
                button.PerformClick();
                button.PerformClick();

                TestUtility.PumpUntil(() => messages == 2);
                form.Close();
            }
        }
    }
}
