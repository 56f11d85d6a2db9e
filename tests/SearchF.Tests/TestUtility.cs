/*
 * Helpers shared by the UI tests: build a throwaway folder tree, reset both settings singletons to
 * defaults, pump Windows Forms messages until a condition holds, and find controls on a shown
 * MainForm. ResetSettings also installs a Windows Forms synchronization context, so work posted to
 * it runs when PumpUntil or ShowMainForm calls DoEvents.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace SearchF.Tests
{
    //テスト用: 一時フォルダーの木、設定の初期化、メッセージ処理
    internal static class TestUtility
    {
        //指定したファイル (末尾が / ならフォルダー) を持つ一時フォルダーを作る
        public static string CreateTree(params string[] entries)
        {
            // A GUID in the "N" format gives each call its own root. With no entries nothing is
            // created, and the returned path does not exist.
            string root = Path.Combine(Path.GetTempPath(), "SearchF.Tests." + Guid.NewGuid().ToString("N"));
            foreach (string entry in entries)
            {
                string path = Path.Combine(root, entry);
                // A trailing "/" marks a folder, so "sub/" makes an empty folder.
                if (entry.EndsWith("/"))
                {
                    Directory.CreateDirectory(path);
                }
                else
                {
                    // The parent must exist first because WriteAllText does not create folders;
                    // each file holds its own entry text, so "a/b.txt" contains "a/b.txt".
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllText(path, entry);
                }
            }
            return root;
        }

        //設定ファイルを消して既定値から始める
        public static void ResetSettings()
        {
            // File.Delete does not throw when the file is missing, so a first run works too.
            File.Delete(Path.Combine(Application.StartupPath, Settings.SETTING_FILE_NAME));
            File.Delete(Path.Combine(Application.StartupPath, SearchSettings.SETTING_FILE_NAME));
            Settings.Instance = new Settings();
            SearchSettings.Instance = new SearchSettings();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        //条件が成り立つまでメッセージを処理する
        public static void PumpUntil(Func<bool> condition)
        {
            // Gives up after 20 seconds with a TimeoutException instead of hanging the test run.
            var limit = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                if (DateTime.Now > limit)
                {
                    throw new TimeoutException();
                }
                Application.DoEvents();
                // The short sleep between message pumps keeps the loop from spinning at full CPU.
                Thread.Sleep(10);
            }
        }

        //MainFormを表示して、選ばれているタブの検索ビューを返す
        public static SearchViewControl ShowMainForm(MainForm mainForm)
        {
            mainForm.Show();
            // Handles the messages raised by Show before the controls are read.
            Application.DoEvents();
            var tabControl = mainForm.Controls.OfType<CustomTabControl>().Single();
            // Single throws unless exactly one CustomTabControl exists; the selected tab's Tag is
            // cast to SearchViewControl.
            return (SearchViewControl)tabControl.SelectedTab.Tag;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches every descendant; Single throws if no control or more than one has that
            // name.
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
