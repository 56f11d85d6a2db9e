/*
 * Builds a plain-text listing of a folder tree, stores it zipped at a given path, and prepares
 * cached working copies of such listings for searching. Create walks the tree depth-first through
 * CreateIndexFile into one string, writes it in Shift_JIS into a random temp folder, zips that
 * folder and copies the archive over the index path. SetupIndexFile and Synchronize copy a zipped
 * index into the shared Temp folder when the cached copy is missing or older, unzip it with
 * ExtractFile, and split it round-robin with CreatePartialIndexFile into NumSearchTask partial
 * files. Synchronize also derives a narrow file from each partial with CreateIndexFileNarrow. Both
 * parsers here depend on the record layout that CreateIndexFile writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SearchF
{
    /// <summary>
    /// An instance holds the settings for one Create run; all the other members are static helpers
    /// for temp paths and cached copies.
    /// </summary>
    internal class IndexFile
    {
        #region Public Fields

        /// <summary>
        /// Every index text file here is written and read with this encoding, so the writers and
        /// readers stay in agreement.
        /// </summary>
        private static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");

        //*****************************************************************************
        //各種定数
        //*****************************************************************************
        public static readonly string TEMP_FOLDER_NAME = "Temp";
        public static readonly string FILE_TYPE = "インデックスファイル";
        public static readonly string DEFAULT_BAT_FILE_NAME = "CreateIndex.bat";
        /// <summary>
        /// Extension of the plain-text index stored inside the archive, and of its unzipped copy in
        /// the Temp folder.
        /// </summary>
        public static readonly string INDEX_FILE_EXTENSION = ".searchi";
        public static readonly string INDEX_FILE_EXTENSION_COMPRESSION = ".searchic";
        /// <summary>
        /// Extension of the narrow files; Synchronize builds each one from a partial file by
        /// changing only the extension.
        /// </summary>
        public static readonly string INDEX_FILE_EXTENSION_NARROW = ".searchin";

        #endregion Public Fields

        #region Private Fields

        /// <summary>
        /// Size in bits; divided by 8 it gives 4 random bytes, which become an 8-character hex
        /// name.
        /// </summary>
        private const int TEMP_FILE_NAME_SIZE = 32;

        private const int TEMP_FOLDER_NAME_SIZE = 32;

        //*****************************************************************************
        //各種フィールド変数
        //*****************************************************************************
        private readonly string _searchFolder;

        private readonly string _indexFile;

        /// <summary>
        /// A directory that directly contains a file with exactly this name (ordinal,
        /// case-sensitive comparison) is left out of the index together with its whole subtree.
        /// </summary>
        private readonly string _noIndexFile;

        #endregion Private Fields

        #region Public Constructors

        //*****************************************************************************
        //コンストラクタ
        //*****************************************************************************
        public IndexFile(string searchFolder, string indexFile, string noIndexFile)
        {
            // Stored without checks; Create uses these values.
            _searchFolder = searchFolder;
            _indexFile = indexFile;
            _noIndexFile = noIndexFile;
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Shared root for random work folders, random archive paths and the cached copies of index
        /// files; it is created on demand, so callers may rely on it existing.
        /// </summary>
        public static string GetParentTempDirectory()
        {
            var tempPath = Path.Combine(Application.StartupPath, TEMP_FOLDER_NAME);
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            return tempPath;
        }

        public static string GetTempDirectory()
        {
            var folderNameBuffer = new byte[TEMP_FOLDER_NAME_SIZE / 8];
            new RNGCryptoServiceProvider().GetBytes(folderNameBuffer);
            // BitConverter gives "1A-2B-3C-4D" for bytes 0x1A,0x2B,0x3C,0x4D; removing the dashes
            // yields the folder name "1A2B3C4D".
            string path = Path.Combine(GetParentTempDirectory(), BitConverter.ToString(folderNameBuffer).Replace("-", ""));
            // CreateDirectory does not fail when the folder already exists, so the returned folder
            // exists in either case.
            Directory.CreateDirectory(path);
            return path;
        }

        public static string GetTempFile()
        {
            var fileNameBuffer = new byte[TEMP_FILE_NAME_SIZE / 8];
            new RNGCryptoServiceProvider().GetBytes(fileNameBuffer);
            // Only a path is returned and nothing is created, which suits
            // ZipFile.CreateFromDirectory because it requires that the destination file does not
            // exist yet.
            string file = Path.Combine(GetParentTempDirectory(), BitConverter.ToString(fileNameBuffer).Replace("-", ""));
            return file;
        }

        //*****************************************************************************
        //インデックスファイルを作成
        //*****************************************************************************
        public void Create(CancellationToken token)
        {
            FileUtility.WriteSystemLog(_indexFile + "\tインデックスファイルの作成を開始しました。");

            //再帰検索してインデックスファイル作成
            var builder = new StringBuilder();
            // CreateIndexFile catches every exception, including the cancellation it raises, and
            // turns it into a return, so the builder may hold a partial listing at this point.
            CreateIndexFile(_searchFolder, ref builder, token);
            // Surfaces a cancellation that the walk swallowed, before any partial listing is
            // written or replaces the existing index.
            token.ThrowIfCancellationRequested();

            //一時フォルダにインデックスファイルを生成する
            string tempPath = GetTempDirectory();
            // The archive's single entry takes the index file's base name with the .searchi
            // extension; for example, "docs.xyz" gives the entry "docs.searchi".
            using (var sw = new StreamWriter(Path.Combine(tempPath, Path.ChangeExtension(Path.GetFileName(_indexFile), INDEX_FILE_EXTENSION)), false, ShiftJis))
            {
                sw.Write(builder.ToString());
            }

            //圧縮する
            string tempFile = GetTempFile();
            // The archive goes to the parent Temp folder rather than into tempPath, so it is not
            // included in itself.
            ZipFile.CreateFromDirectory(tempPath, tempFile);

            //一時フォルダを削除
            Directory.Delete(tempPath, true);

            //インデックスファイルを置き換え
            File.Copy(tempFile, _indexFile, true);
            // The existing index is overwritten only once the new archive is complete; the random
            // temp file is then removed.
            File.Delete(tempFile);

            FileUtility.WriteSystemLog(_indexFile + "\tインデックスファイルの作成を終了しました。");
        }

        //*****************************************************************************
        //インデックスファイルを作成
        //*****************************************************************************
        private void CreateIndexFile(string path, ref StringBuilder builder, CancellationToken token)
        {
            // Appends one record per directory in pre-order: the path, the file count, one line
            // per file name, the subdirectory count, and one line per subdirectory name. For C:\A
            // with x.txt, y.txt and subfolder B this gives "C:\A","2","x.txt","y.txt","1","B",
            // followed by B's own record.
            int fileCount = 0;
            int directoryCount = 0;
            // Names are buffered separately so each count can be written before its names.
            var filesBuilder = new StringBuilder();
            var directoryBuilder = new StringBuilder();
            try
            {
                //ディレクトリ内のファイルを走査
                foreach (string file in Directory.GetFiles(path))
                {
                    token.ThrowIfCancellationRequested();

                    try
                    {
                        string fileName = Path.GetFileName(file);

                        //インデックスを作成しないフラグファイルが存在したら、このディレクトリでの走査を中止する
                        if (fileName == _noIndexFile)
                        {
                            // Returns before anything reaches the shared builder, so this
                            // directory and its subtree are both missing from the index and the
                            // names buffered so far are discarded.
                            return;
                        }

                        filesBuilder.AppendLine(fileName);
                        fileCount++;
                    }
                    catch (Exception)
                    {
                        // A name that fails is skipped without being counted, so the count still
                        // matches the lines that follow it.
                        continue;
                    }
                }

                //ディレクトリ内のディレクトリを走査
                string[] directories = Directory.GetDirectories(path);
                // The same array serves both the name list and the recursion, so the listed
                // subdirectories are exactly the ones visited.
                foreach (string directory in directories)
                {
                    token.ThrowIfCancellationRequested();

                    try
                    {
                        string directoryName = Path.GetFileName(directory);
                        directoryBuilder.AppendLine(directoryName);
                        directoryCount++;
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }

                //インデックスファイルを書き込む
                builder.AppendLine(path);
                // The record is appended only after both scans succeed, so a failure while listing
                // leaves no half-written record.
                builder.AppendLine(fileCount.ToString());
                builder.Append(filesBuilder.ToString());
                builder.AppendLine(directoryCount.ToString());
                builder.Append(directoryBuilder.ToString());

                //ディレクトリ内のディレクトリを再帰的に走査
                foreach (string directory in directories)
                {
                    token.ThrowIfCancellationRequested();

                    try
                    {
                        // Each recursive call handles its own errors and cancellation, so a
                        // failing subdirectory is simply missing from the index and its siblings
                        // are still visited.
                        CreateIndexFile(directory, ref builder, token);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }
            }
            catch (Exception)
            {
                // An unreadable directory, for example one where access is denied, is dropped. A
                // cancellation caught here also ends the call, and the caller's next token check
                // repeats it one level up.
                return;
            }
        }

        public static void Synchronize(List<string> recentIndexFiles, CancellationToken token)
        {
            // Runs before the loop reads Properties.Settings.Default.NumSearchTask.
            Settings.Load();
            //最近使ったインデックスファイルを最新状態にする
            foreach (string recentIndexFile in recentIndexFiles)
            {
                // Unlike in CreateIndexFile, cancellation here reaches the caller.
                token.ThrowIfCancellationRequested();

                // Null entries and missing files are skipped silently.
                if (recentIndexFile != null && File.Exists(recentIndexFile))
                {
                    //一時フォルダにコピーした圧縮インデックスファイルのパス
                    string tempIndexFileCompression = Path.Combine(GetParentTempDirectory(), Path.GetFileName(recentIndexFile));
                    //解凍したインデックスファイルのパス
                    string tempIndexFile = Path.ChangeExtension(tempIndexFileCompression, INDEX_FILE_EXTENSION);
                    string tempIndexFileNarrow = Path.ChangeExtension(tempIndexFileCompression, INDEX_FILE_EXTENSION_NARROW);

                    //一時ファイルがないか古ければ最新状態にする
                    if (!File.Exists(tempIndexFileCompression) ||
                        File.GetLastWriteTime(recentIndexFile) > File.GetLastWriteTime(tempIndexFileCompression))
                    {
                        // Its file name is kept, so the cached copy sits in the Temp folder under
                        // the same name as the original.
                        File.Copy(recentIndexFile, tempIndexFileCompression, true);
                        ExtractFile(tempIndexFileCompression, tempIndexFile, out bool success);
                        if (!success)
                        {
                            // A corrupt archive leaves that file's existing partial and narrow
                            // files unchanged.
                            continue;
                        }
                        CreatePartialIndexFile(tempIndexFile, Properties.Settings.Default.NumSearchTask);
                        for (int i = 0; i < Properties.Settings.Default.NumSearchTask; ++i)
                        {
                            // Partial k pairs with narrow k; for example "C:\T\docs_1.searchi"
                            // produces "C:\T\docs_1.searchin".
                            CreateIndexFileNarrow(
                                GetPartialFileName(tempIndexFile, i),
                                GetPartialFileName(tempIndexFileNarrow, i));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unzips into a fresh random folder and copies only the first top-level file to destFile.
        /// success is false for I/O errors, invalid archives and archives without a top-level file;
        /// any other exception propagates.
        /// </summary>
        public static void ExtractFile(string sourceFile, string destFile, out bool success)
        {
            //一時フォルダにインデックスファイルを解凍
            string tempPath = GetTempDirectory();
            // The finally block deletes the work folder whether extraction succeeds, fails in a
            // handled way or throws.
            try
            {
                ZipFile.ExtractToDirectory(sourceFile, tempPath);
                // GetFiles(...)[0] throws IndexOutOfRangeException when the archive has no
                // top-level file, which the filter below maps to failure.
                File.Copy(Directory.GetFiles(tempPath)[0], destFile, true);
                success = true;
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is IndexOutOfRangeException)
            {
                success = false;
            }
            finally
            {
                //一時フォルダを削除
                Directory.Delete(tempPath, true);
            }
        }

        /// <summary>
        /// Rewrites the index so that each path and name line is followed by its StrConv form,
        /// while count lines are copied unchanged. For example, a record with 2 files grows from 2
        /// name lines to 4.
        /// </summary>
        public static void CreateIndexFileNarrow(string indexFile, string indexFileNarrow)
        {
            if (File.Exists(indexFile) && File.Exists(indexFileNarrow))
            {
                DateTime indexFileDateTime = new FileInfo(indexFile).LastWriteTime;
                DateTime indexFileNarrowDateTime = new FileInfo(indexFileNarrow).LastWriteTime;
                // Equal timestamps count as up to date, so the narrow file is rebuilt only when
                // the source is strictly newer or either file is missing.
                if (indexFileDateTime <= indexFileNarrowDateTime)
                {
                    return;
                }
            }

            using (var sw = new StreamWriter(indexFileNarrow, false, ShiftJis, 65536))
            using (var sr = new StreamReader(indexFile, ShiftJis, true, 65536))
            {
                string file = "";
                while ((file = sr.ReadLine()) != null)
                {
                    sw.WriteLine(file);
                    sw.WriteLine(StringUtility.StrConv(file));
                    // The input must follow CreateIndexFile's layout exactly; a missing or
                    // non-numeric count line makes int.Parse throw and stops the rewrite.
                    int numFiles = int.Parse(sr.ReadLine());
                    sw.WriteLine(numFiles);
                    for (int i = 0; i < numFiles; ++i)
                    {
                        string fileName = sr.ReadLine();
                        sw.WriteLine(fileName);
                        sw.WriteLine(StringUtility.StrConv(fileName));
                    }
                    int numDirectories = int.Parse(sr.ReadLine());
                    sw.WriteLine(numDirectories);
                    for (int i = 0; i < numDirectories; ++i)
                    {
                        string directoryName = sr.ReadLine();
                        sw.WriteLine(directoryName);
                        sw.WriteLine(StringUtility.StrConv(directoryName));
                    }
                }
            }
        }

        /// <summary>
        /// Splits the index file by whole directory records into numIndexFile files named by
        /// GetPartialFileName. Nothing is written when every partial exists and none is older than
        /// the source.
        /// </summary>
        public static void CreatePartialIndexFile(string indexFile, int numIndexFile)
        {
            //作り直す必要があるか偏りインデックスファイルの存在を確認
            bool create = false;
            var indexFileInfo = new FileInfo(indexFile);
            if (indexFileInfo.Exists)
            {
                for (int i = 0; i < numIndexFile; ++i)
                {
                    var partialIndexFileInfo = new FileInfo(GetPartialFileName(indexFile, i));
                    // A single missing or outdated partial causes all partials to be rebuilt.
                    if (!partialIndexFileInfo.Exists ||
                        indexFileInfo.LastWriteTime > partialIndexFileInfo.LastWriteTime)
                    {
                        create = true;
                        break;
                    }
                }
            }
            else
            {
                // If the source is missing, a rebuild is attempted anyway, and opening the reader
                // below then throws.
                create = true;
            }
            if (!create)
            {
                return;
            }

            //偏りインデックスファイル作成
            var sw = new StreamWriter[numIndexFile];
            try
            {
                for (int i = 0; i < numIndexFile; ++i)
                {
                    // Each partial is truncated, not appended to.
                    sw[i] = new StreamWriter(GetPartialFileName(indexFile, i), false, ShiftJis, 65536);
                }
                using (var sr = new StreamReader(indexFile, ShiftJis, true, 65536))
                {
                    int index = 0;
                    string file = "";
                    while ((file = sr.ReadLine()) != null)
                    {
                        sw[index].WriteLine(file);
                        int numFiles = int.Parse(sr.ReadLine());
                        sw[index].WriteLine(numFiles);
                        for (int i = 0; i < numFiles; ++i)
                        {
                            string fileName = sr.ReadLine();
                            sw[index].WriteLine(fileName);
                        }
                        int numDirectories = int.Parse(sr.ReadLine());
                        sw[index].WriteLine(numDirectories);
                        for (int i = 0; i < numDirectories; ++i)
                        {
                            string directoryName = sr.ReadLine();
                            sw[index].WriteLine(directoryName);
                        }
                        // Records are dealt round-robin; with 3 partials, records 0,1,2,3,4 go to
                        // partials 0,1,2,0,1.
                        ++index;
                        if (index == numIndexFile)
                        {
                            index = 0;
                        }
                    }
                }
            }
            finally
            {
                foreach (var writer in sw)
                {
                    // The null check covers writers never created because an earlier constructor
                    // threw.
                    writer?.Dispose();
                }
            }
        }

        public static string GetPartialFileName(string fileName, int index)
        {
            // For example, "C:\T\docs.searchi" with index 2 gives "C:\T\docs_2.searchi".
            return Path.Combine(Path.GetDirectoryName(fileName), $"{Path.GetFileNameWithoutExtension(fileName)}_{index}{Path.GetExtension(fileName)}");
        }

        public static string GetTempIndexFileCompression(string indexFile)
        {
            return Path.Combine(GetParentTempDirectory(), Path.GetFileName(indexFile));
        }

        public static string GetTempIndexFile(string indexFile)
        {
            return Path.ChangeExtension(GetTempIndexFileCompression(indexFile), INDEX_FILE_EXTENSION);
        }

        public static string GetTempIndexFileNarrow(string indexFile)
        {
            return Path.ChangeExtension(GetTempIndexFileCompression(indexFile), INDEX_FILE_EXTENSION_NARROW);
        }

        /// <summary>
        /// Makes sure the Temp folder holds an unzipped, up-to-date copy of indexFile and its
        /// partial files. enabled is false only when no usable copy can be produced; each failure
        /// is reported to the user with a message box.
        /// </summary>
        public static void SetupIndexFile(string indexFile, out bool enabled)
        {
            //一時ファイルの生成/最新化が必要かフラグ
            bool synchronize = false;

            //一時フォルダにインデックスファイルをコピー
            string tempIndexFileCompression = GetTempIndexFileCompression(indexFile);
            string tempIndexFile = GetTempIndexFile(indexFile);
            var tempInfo = new FileInfo(tempIndexFileCompression);
            var indexInfo = new FileInfo(indexFile);
            // A cached copy of zero length is treated as absent.
            if (tempInfo.Exists && tempInfo.Length > 0)
            {
                //インデックスファイルが一時ファイルより新しければ最新化
                if (indexInfo.LastWriteTime > tempInfo.LastWriteTime)
                {
                    //インデックスファイルが空でなければ一時ファイルを更新
                    if (indexInfo.Length > 0)
                    {
                        // Taken only when the original is newer and non-empty; an original that is
                        // not newer leaves the cache untouched.
                        File.Copy(indexFile, tempIndexFileCompression, true);
                        synchronize = true;
                    }
                    else
                    {
                        // An empty newer original is ignored, and the existing cached copy stays
                        // in use.
                        MessageBox.Show("インデックスファイルが破損しています。前回使用したインデックスファイルを使用します。", Application.ProductName);
                    }
                }
            }
            else if (indexInfo.Length > 0)
            {
                // indexFile is expected to exist here, since FileInfo.Length throws for a missing
                // file.
                File.Copy(indexFile, tempIndexFileCompression, true);
                synchronize = true;
            }
            else
            {
                MessageBox.Show("インデックスファイルが破損しています。", Application.ProductName);
                enabled = false;
                return;
            }

            //一時ファイルに最新化が必要なら解凍
            if (!File.Exists(tempIndexFile) || synchronize)
            {
                // Runs if the unzipped file is missing even when the archive was not refreshed,
                // for example after it has been deleted.
                ExtractFile(tempIndexFileCompression, tempIndexFile, out bool success);
                if (!success)
                {
                    MessageBox.Show("インデックスファイルが破損しています。", Application.ProductName);
                    enabled = false;
                    return;
                }
            }
            //必要な偏りインデックスファイルを作成
            CreatePartialIndexFile(tempIndexFile, Properties.Settings.Default.NumSearchTask);

            // Reached only after the partial files have been checked and rebuilt as needed.
            enabled = true;
        }

        #endregion Public Methods
    }
}
