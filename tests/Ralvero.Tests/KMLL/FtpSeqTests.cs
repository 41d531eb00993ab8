/*
 * Starts a local FTP server over a temp folder that holds a robot program. The test fetches the
 * program and checks the returned body, the local copy, and an empty result for a missing program.
 * A new file in the listing then lets a cut-off name be completed.
 */
using System;
using System.IO;
using System.Text;
using Ralvero.VALVARIO.KMLL.FanucRobot;
using RobotFtpServer;
using Xunit;

namespace Ralvero.Tests.KMLL
{
    public class FtpSeqTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ftp" + Guid.NewGuid().ToString("N"));

        public void Dispose() => Directory.Delete(_dir, true);

        [Fact]
        public void GetPrgFetchesTheProgramAndKeepsItsBody()
        {
            var robotDir = Directory.CreateDirectory(Path.Combine(_dir, "robot")).FullName;
            // In the expected body each /MN line keeps what follows its number and colon, such as
            // "  CALL SUB ;".
            File.WriteAllText(Path.Combine(robotDir, "MAIN.ls"), "/PROG MAIN\r\n/MN\r\n   1:  J P[1] 100% FINE ;\r\n   2:  CALL SUB ;\r\n/POS\r\n/END\r\n");
            using var server = new FtpServer(robotDir);
            var seq = new FtpSeq(new RobotDeviceTests.RobotConfig { IpAddress = $"127.0.0.1:{server.Port}", FtpTempDir = Path.Combine(_dir, "tmp") });

            Assert.Equal(new[] { "", "  J P[1] 100% FINE ;", "  CALL SUB ;" }, seq.GetPrg("MAIN"));
            Assert.True(File.Exists(Path.Combine(_dir, "tmp", "MAIN.ls")));
            Assert.Empty(seq.GetPrg("NONE"));

            // The file list (NLST) lets a cut-off program name be completed.
            File.WriteAllText(Path.Combine(robotDir, "PALLET_UNLOAD_STEP2.ls"), "");
            seq.UpdateFtpFileList(true);
            var sw = System.Diagnostics.Stopwatch.StartNew();
            while (seq.FixPrgName("PALLET_UNLOAD_ST") == "PALLET_UNLOAD_ST" && sw.ElapsedMilliseconds < 5000) System.Threading.Thread.Sleep(50);
            Assert.Equal("PALLET_UNLOAD_STEP2", seq.FixPrgName("PALLET_UNLOAD_ST"));
        }
    }
}
