using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace SearchF.Tests
{
    public class FileInfoUtilityTests
    {
        [Fact]
        public void GetTypeName_SameNewExtensionFromTwoThreads_AddsItOnce()
        {
            var utility = new FileInfoUtility();
            for (int i = 0; i < 100; i++)
            {
                string path = "/tmp/file.x" + i;
                using (var barrier = new Barrier(2))
                {
                    var tasks = new[]
                    {
                        Task.Run(() => { barrier.SignalAndWait(); return utility.GetTypeName(path); }),
                        Task.Run(() => { barrier.SignalAndWait(); return utility.GetTypeName(path); })
                    };
                    Assert.Equal(tasks[0].Result, tasks[1].Result);
                }
            }
        }
    }
}
