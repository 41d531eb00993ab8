/*
 * Log is process-wide: the static Log.Add writes to the log that was started, so these tests run
 * alone rather than in parallel. Each test starts a Log on a new temp folder with an hourly
 * file-name format, adds one message, stops the log and reads the current hour's file as Shift
 * JIS. The first test also back-dates files to check pruning by age and by total size.
 */
using System;
using System.IO;
using Ralvero.Common.Data;
using Xunit;

namespace Ralvero.Tests.Common
{
    // Log writes every message of the process, so this runs alone.
    [CollectionDefinition(nameof(LogTests), DisableParallelization = true)]
    [Collection(nameof(LogTests))]
    public class LogTests
    {
        [Fact]
        public void LogWritesNamedFileAndPrunesOldAndOversizedFiles()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // Creates a zero-filled file of the given size and sets its last-write time that far
            // back, so pruning sees it as that old.
            string Put(string name, int size, TimeSpan age)
            {
                var path = Path.Combine(dir, name);
                File.WriteAllBytes(path, new byte[size]);
                File.SetLastWriteTime(path, DateTime.Now - age);
                return path;
            }
            var old = Put("old.log", 10, TimeSpan.FromDays(5));
            var f1 = Put("f1.log", 600, TimeSpan.FromHours(1));
            var f2 = Put("f2.log", 600, TimeSpan.FromHours(2));
            var f3 = Put("f3.log", 600, TimeSpan.FromHours(3));

            // The asserts below expect old.log, five days old, to go under KeepDays 2, and of the
            // three 600-byte files only the oldest, f3, to go under MaxSumSize.
            var log = new Log(dir) { KeepDays = 2, MaxSumSize = 1000, FileNameFormat = "yyyyMMddHH" };
            log.StartLog(true, false);
            Log.Add("Test", "ログ message");
            System.Threading.Thread.Sleep(1000);
            log.StopLog();

            var current = Path.Combine(dir, DateTime.Now.ToString("yyyyMMddHH") + ".log");
            // Each entry carries its category in brackets directly before the message.
            Assert.Contains("[Test]ログ message", File.ReadAllText(current, SJis.Encoding));
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(f1) && File.Exists(f2));
            Assert.False(File.Exists(f3));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ImmediateLogWritesTheLastMessagesWhenStopped()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // IsImmediateWriting is set, and this test stops the log without the one-second wait
            // the first test makes, yet the message must be in the file.
            var log = new Log(dir) { IsImmediateWriting = true, FileNameFormat = "yyyyMMddHH" };
            log.StartLog(true, false);
            Log.Add("Test", "last message");
            log.StopLog();

            var current = Path.Combine(dir, DateTime.Now.ToString("yyyyMMddHH") + ".log");
            Assert.Contains("[Test]last message", File.ReadAllText(current, SJis.Encoding));
            Directory.Delete(dir, true);
        }
    }
}
