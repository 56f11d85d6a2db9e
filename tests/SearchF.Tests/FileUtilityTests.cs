/*
 * Tests FileUtility against the current user's registry and image files: AddMenu and DeleteMenu
 * write and remove a shell command key, GetUNCPath rewrites only paths on a drive mapped under
 * Network, and GetThumbnail scales a picture while returning null for text.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace SearchF.Tests
{
    public class FileUtilityTests
    {
        [Fact]
        public void AddMenu_WritesCommandAndDeleteMenu_RemovesIt()
        {
            // The command subkey's default value, under the per-user Software\Classes hive, is
            // where the shell reads the verb's command line.
            string commandKey = @"Software\Classes\" + FileUtility.MENU_KEY + @"\command";
            FileUtility.AddMenu();
            using (var key = Registry.CurrentUser.OpenSubKey(commandKey))
            {
                var command = (string)key.GetValue("");
                // Quoted program path followed by the quoted %1 placeholder, which the shell
                // replaces with the chosen item.
                Assert.StartsWith("\"", command);
                Assert.EndsWith("SearchF.exe\" \"%1\"", command);
            }

            FileUtility.DeleteMenu();
            // OpenSubKey returns null once the key is gone.
            Assert.Null(Registry.CurrentUser.OpenSubKey(commandKey));
        }

        [Fact]
        public void GetUNCPath_ConvertsMappedDriveOnly()
        {
            // A fake persistent mapping of Q: to a share, stored as RemotePath under Network\Q and
            // removed again in finally.
            using (var key = Registry.CurrentUser.CreateSubKey(@"Network\Q"))
            {
                key.SetValue("RemotePath", @"\\server\share");
            }
            try
            {
                Assert.Equal(@"\\server\share\dir\file.txt", FileUtility.GetUNCPath(@"Q:\dir\file.txt"));
                // C: has no entry written here and the Unix-style path has no drive letter, so
                // both are expected unchanged.
                Assert.Equal(@"C:\dir\file.txt", FileUtility.GetUNCPath(@"C:\dir\file.txt"));
                Assert.Equal("/tmp/dir", FileUtility.GetUNCPath("/tmp/dir"));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Network\Q");
            }
        }

        [Fact]
        public void GetThumbnail_ScalesPictureAndRefusesText()
        {
            string folder = TestUtility.CreateTree("note.txt");
            string png = Path.Combine(folder, "picture.png");
            // 200x100 keeps its 2:1 ratio in a 64x64 box: scale 64/200 gives 64x32.
            using (var bitmap = new Bitmap(200, 100))
            {
                bitmap.Save(png, ImageFormat.Png);
            }

            using (var thumbnail = FileUtility.GetThumbnail(png, 64, 64))
            {
                Assert.Equal(new Size(64, 32), thumbnail.Size);
            }
            Assert.Null(FileUtility.GetThumbnail(Path.Combine(folder, "note.txt"), 64, 64));
        }
    }
}
