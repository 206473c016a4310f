using System.IO;
using System.Threading;
using Logging;
using Xunit;

namespace Tests
{
    public class LoggingTests
    {
        [Fact]
        public void QueuedLinesAreWrittenStampedAfterTheDelay()
        {
            string path = Path.GetTempFileName();
            Logger log = new Logger(path, true, 50);
            log.Start();
            log.AddMessage("first");
            Thread.Sleep(300);
            // a write that fails while the file is locked is tried again later
            using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                log.AddMessage("second");
                Thread.Sleep(300);
            }
            Thread.Sleep(300);
            // Stop writes what is still queued
            log.AddMessage("third");
            log.Stop();
            string[] lines = File.ReadAllLines(path);
            Assert.Equal(3, lines.Length);
            Assert.EndsWith(" - first", lines[0]);
            Assert.EndsWith(" - second", lines[1]);
            Assert.EndsWith(" - third", lines[2]);
        }

        [Fact]
        public void WithoutAppendOnlyTheLastBatchStays()
        {
            string path = Path.GetTempFileName();
            Logger log = new Logger(path, false, 50);
            log.Start();
            log.AddMessage("old");
            Thread.Sleep(300);
            log.AddMessage("new");
            Thread.Sleep(300);
            log.Stop();
            string[] lines = File.ReadAllLines(path);
            Assert.Single(lines);
            Assert.EndsWith(" - new", lines[0]);
        }
    }
}
