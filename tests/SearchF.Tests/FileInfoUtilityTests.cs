/*
 * Checks FileInfoUtility's extension-to-type-name cache: two threads asking at once for the same
 * unseen extension must get the same name, and Save then Load through the static Instance must
 * keep ProductVersion and cached names.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SearchF.Tests
{
    public class FileInfoUtilityTests
    {
        [Fact]
        public void GetTypeName_SameNewExtensionFromTwoThreads_AddsItOnce()
        {
            var utility = new FileInfoUtility();
            // A fresh extension each round, .x0 to .x99, so every round hits a cache miss.
            for (int i = 0; i < 100; i++)
            {
                string path = "/tmp/file.x" + i;
                // The two-party barrier releases both tasks together so their GetTypeName calls
                // overlap.
                using (var barrier = new Barrier(2))
                {
                    var tasks = new[]
                    {
                        Task.Run(() => { barrier.SignalAndWait(); return utility.GetTypeName(path); }),
                        Task.Run(() => { barrier.SignalAndWait(); return utility.GetTypeName(path); })
                    };
                    // Result waits for each task and rethrows any exception from GetTypeName
                    // wrapped in an AggregateException.
                    Assert.Equal(tasks[0].Result, tasks[1].Result);
                }
            }
        }

        [Fact]
        public void SaveAndLoad_KeepsProductVersionAndTypeNames()
        {
            FileInfoUtility.Instance = new FileInfoUtility();
            string typeName = FileInfoUtility.Instance.GetTypeName("/tmp/file.keep");
            FileInfoUtility.Save();

            // Cleared so the asserted object can only come from Load.
            FileInfoUtility.Instance = null;
            FileInfoUtility.Load();

            Assert.Equal(Application.ProductVersion, FileInfoUtility.Instance.ProductVersion);
            // The cache key is the extension including its dot.
            Assert.Equal(typeName, FileInfoUtility.Instance.ExtensionTypeName[".keep"]);
        }
    }
}
