/*
 * Checks that MainForm and SettingForm persist to the settings files. Closing MainForm saves its
 * location and starting path. Accepting the settings dialog stores the no-index file, folder
 * colors, opening programs and favorite searches. Values are read back through fresh Settings and
 * SearchSettings objects. A Timer ticks while the dialog is open to fill it and press its accept
 * button.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SearchF.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void Close_KeepsWindowPlaceAndLastPathInSettingsFile()
        {
            TestUtility.ResetSettings();
            // The first constructor argument is the path expected back as LastPath after closing.
            using (var mainForm = new MainForm("/tmp/last", null, null))
            {
                TestUtility.ShowMainForm(mainForm);
                // Set after the form is shown so the saved location is this one.
                mainForm.Location = new Point(40, 50);
                mainForm.Close();
            }

            // A new instance loaded from file, so the asserts read what was written, not the
            // object in memory.
            Settings.Instance = new Settings();
            Settings.Load();
            Assert.Equal(new Point(40, 50), Settings.Instance.Location);
            Assert.Equal("/tmp/last", Settings.Instance.LastPath);
        }

        [Fact]
        public void SettingDialog_Ok_StoresValuesInSettingsAndSearchSettings()
        {
            TestUtility.ResetSettings();
            using (var mainForm = new MainForm(null, null, null))
            using (var timer = new Timer { Interval = 100 })
            {
                var view = TestUtility.ShowMainForm(mainForm);
                // The settings button's click does not return until the dialog closes, so this
                // tick fills and accepts the dialog from inside that wait.
                timer.Tick += (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<SettingForm>().FirstOrDefault();
                    if (dialog == null)
                    {
                        return;
                    }
                    // Stopped first so later ticks do not act again on the same or a new dialog.
                    timer.Stop();
                    dialog.NoIndexFile = "noindex.flag";
                    // A folder pattern with color text #FF0000, expected to be stored as red.
                    TestUtility.Find<DataGridView>(dialog, "dataGridViewForeColor").Rows.Add("/data/old", "#FF0000");
                    // Row values: program path, option, title and the folder flag.
                    TestUtility.Find<DataGridView>(dialog, "dataGridViewOpeningPrograms").Rows.Add("/bin/echo", "-n", "エコー", true);
                    dialog.FavoriteSearchProperties.Add(new SearchProperty { Title = "レポート", Path = "/data", Name = "report" });
                    ((Button)dialog.AcceptButton).PerformClick();
                };
                timer.Start();
                TestUtility.Find<Button>(view, "buttonSetting").PerformClick();

                var list = view.Controls.OfType<CustomListView>().Single();
                // A path below the pattern's folder gets that folder's color.
                Assert.Equal(Color.Red.ToArgb(), list.GetFolderColor("/data/old/2020").ToArgb());
            }

            Settings.Instance = new Settings();
            Settings.Load();
            SearchSettings.Instance = new SearchSettings();
            SearchSettings.Load();
            Assert.Equal("noindex.flag", Settings.Instance.NoIndexFile);
            Assert.Equal("/data/old", Settings.Instance.FolderPatterns.Single());
            Assert.Equal(Color.Red.ToArgb(), Settings.Instance.ForeColors.Single().ToArgb());
            var program = Settings.Instance.OpeningPrograms.Single();
            // Compared as a tuple so all four stored fields are checked in one assert.
            Assert.Equal(("/bin/echo", "-n", "エコー", true), (program.ProgramPath, program.Option, program.Title, program.ForFolder));
            Assert.Equal("レポート", SearchSettings.Instance.SearchProperties.Single().Title);
        }

        [Fact]
        public void SettingDialog_FavoriteButtonsOnEmptyList_DoNothing()
        {
            TestUtility.ResetSettings();
            using (var form = new SettingForm(new string[0]))
            {
                form.Show();
                TestUtility.Find<TabControl>(form, "tabControlSettings").SelectedTab = TestUtility.Find<TabPage>(form, "tabPageFavorite");
                // With no favorites, each button must do nothing rather than fail on a missing
                // selection.
                foreach (string name in new[] { "buttonChange", "buttonDelete", "buttonUpFavoriteSearchSettings", "buttonDownFavoriteSearchSettings" })
                {
                    TestUtility.Find<Button>(form, name).PerformClick();
                }
                Assert.Empty(form.FavoriteSearchProperties);
                form.Close();
            }
        }
    }
}
