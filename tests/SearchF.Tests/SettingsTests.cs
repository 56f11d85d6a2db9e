/*
 * Checks that the Settings singleton keeps its values through a Save and Load round trip. Also
 * checks how the two recent-list helpers treat repeats, blank input and the size limit. The first
 * test starts from defaults through TestUtility.ResetSettings; the other two work only on local
 * lists.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xunit;

namespace SearchF.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SaveAndLoad_KeepsRecentListsColorsAndOpeningPrograms()
        {
            // Deletes any settings files left from earlier runs and swaps in fresh singletons, so
            // Save writes only the values set below.
            TestUtility.ResetSettings();
            var settings = Settings.Instance;
            settings.RecentIndexFiles = new List<string> { "a.searchic" };
            settings.RecentPaths = new List<FavoriteText> { new FavoriteText { Text = "/data", IsFavorite = true } };
            settings.RecentNames = new List<FavoriteText> { new FavoriteText { Text = "report" } };
            settings.FolderPatterns = new List<string> { "/data/old" };
            settings.ForeColors = new List<Color> { Color.FromArgb(255, 0, 128) };
            settings.OpeningPrograms = new List<ProgramProperty> { new ProgramProperty { ProgramPath = "/bin/cat", Option = "-n", Title = "猫", ForFolder = true } };
            settings.SortedColumnIndex = 3;
            settings.Location = new Point(12, 34);
            Settings.Save();

            // A fresh instance before Load makes every assertion read values that came back from
            // the file, not the object filled above.
            Settings.Instance = new Settings();
            Settings.Load();

            var loaded = Settings.Instance;
            Assert.Equal(new[] { "a.searchic" }, loaded.RecentIndexFiles);
            Assert.Equal("/data", loaded.RecentPaths.Single().Text);
            Assert.True(loaded.RecentPaths.Single().IsFavorite);
            Assert.Equal("report", loaded.RecentNames.Single().Text);
            Assert.Equal(new[] { "/data/old" }, loaded.FolderPatterns);
            // Compared through ToArgb because Color equality also weighs name and known-color
            // state, which a loaded color need not share.
            Assert.Equal(Color.FromArgb(255, 0, 128).ToArgb(), loaded.ForeColors.Single().ToArgb());
            var program = loaded.OpeningPrograms.Single();
            // The tuple checks all four fields at once; the non-ASCII title checks that such text
            // survives the file encoding.
            Assert.Equal(("/bin/cat", "-n", "猫", true), (program.ProgramPath, program.Option, program.Title, program.ForFolder));
            Assert.Equal(3, loaded.SortedColumnIndex);
            Assert.Equal(new Point(12, 34), loaded.Location);
        }

        [Fact]
        public void AddRecentText_MovesToTopAndCutsToMax()
        {
            var texts = new List<string> { "a", "b", "c" };
            // "c" is already present, so it moves to the front and is not duplicated; the count
            // stays 3.
            Settings.AddRecentText(ref texts, "c", 3);
            Assert.Equal(new[] { "c", "a", "b" }, texts);
            // Adding "d" would make four entries, so the oldest, "b", is cut to keep the maximum
            // of 3.
            Settings.AddRecentText(ref texts, "d", 3);
            Assert.Equal(new[] { "d", "c", "a" }, texts);
            // Empty text is ignored and leaves the list unchanged.
            Settings.AddRecentText(ref texts, "", 3);
            Assert.Equal(new[] { "d", "c", "a" }, texts);
        }

        [Fact]
        public void AddRecentFavoriteText_KeepsFavoriteMarkAndNeverCutsFavorites()
        {
            var texts = new List<FavoriteText>
            {
                new FavoriteText { Text = "a" },
                new FavoriteText { Text = "fav", IsFavorite = true },
                new FavoriteText { Text = "b" }
            };
            // The repeated "fav" moves to the front and keeps its favorite mark.
            Settings.AddRecentFavoriteText(ref texts, "fav", 3);
            Assert.Equal(new[] { "fav", "a", "b" }, texts.Select(t => t.Text));
            Assert.True(texts[0].IsFavorite);

            // With max 2 the list c, fav, a, b loses only the non-favorites a and b; the new "c"
            // is not a favorite.
            Settings.AddRecentFavoriteText(ref texts, "c", 2);
            Assert.Equal(new[] { "c", "fav" }, texts.Select(t => t.Text));
            Assert.False(texts[0].IsFavorite);

            // With max 1, "c" is cut but "fav" stays, leaving two entries: favorites are never
            // removed by the limit.
            Settings.AddRecentFavoriteText(ref texts, "d", 1);
            Assert.Equal(new[] { "d", "fav" }, texts.Select(t => t.Text));
        }
    }
}
