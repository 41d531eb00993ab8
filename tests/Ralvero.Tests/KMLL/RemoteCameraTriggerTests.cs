/*
 * Runs the logger program against a local server and an emulated CNC registered on a free port.
 * The server holds a machine account and a remote config for mc1 listing three camera items: a
 * change of macro 500, alarm 1000 and process end. The first test changes the macro, raises the
 * alarm and stops the program, and after each step fetches the capture notice that camera machine
 * cam1 would get. A completion sent in between must reset macro 500 and write one judgement value.
 * The second test checks an NC path alone: no data while no CNC answers, then each new alarm
 * reported once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GalleVio.Callbacks;
using GalleVio.Remotes;
using GalleVio.ServiceArgses;
using Newtonsoft.Json.Linq;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLL;
using Ralvero.VALVARIO.KMLL.Configs;
using Xunit;
using Server = GalleVioServer.Server;

namespace Ralvero.Tests.KMLL
{
    [Collection("KMLL.Program")]
    public class RemoteCameraTriggerTests
    {
        [Fact]
        public void MacroChangeAlarmAndProcessEndAskTheCamerasAndACompletionClearsTheMacroAndWritesTheNgValues()
        {
            var dir = Path.Combine(Path.GetTempPath(), "gv" + Guid.NewGuid().ToString("N"));
            var port = FreePort();
            using var server = new Server(dir, port);
            server.Store.Put("Account", "mcuser", new JObject { ["Id"] = "mcuser", ["Password"] = "pw" });
            // The capture checks below expect camera indexes 0, 1 and 2 for these three items, in
            // their order here.
            server.Store.Put("RemoteConfig", "mc1", new JObject
            {
                ["RemoteMcId"] = "cam1",
                ["CameraConfig"] = new JObject { ["Enabled"] = true, ["Items"] = new JArray
                {
                    new JObject { ["WhenMacroChanged"] = true, ["MacroNo"] = 500 },
                    new JObject { ["WhenAlarm"] = true, ["AlarmNos"] = new JArray { 1000 } },
                    new JObject { ["WhenProcessEnd"] = true },
                } },
            });
            server.Start();
            // Run starts at 3 and is dropped to 0 later to end the process; the program name, main
            // number and sequence number come back in each capture's photo data.
            var cnc = new Focas1.Cnc { Run = 3, PrgName = "O1234", MainPrgNo = 1000, SeqNo = 42 };
            // Macro 500 starts at 0, so the later write of 7 is a change from the baseline.
            cnc.Macros[500] = 0;
            var cncPort = FreePort();
            // Registers the emulated CNC under the address and port that the Config.ini below
            // gives the logger.
            Focas1.Cnc.Add("127.0.0.1", cncPort, cnc);

            var before = Environment.GetEnvironmentVariable("GALLEVIO_SERVER_URL");
            Environment.SetEnvironmentVariable("GALLEVIO_SERVER_URL", server.Url);
            var exeDir = Directory.CreateDirectory(Path.Combine(dir, "exe")).FullName;
            var plugin = Path.Combine(LoggerStartTests.RepoDir(), "025_RalveroVALVARIOKMLL", "bin", "Debug", "Plugins", "Ralvero.VALVARIO.RemoteCameraTriggerPlugin.dll");
            File.Copy(plugin, Path.Combine(Directory.CreateDirectory(Path.Combine(exeDir, "Plugins")).FullName, Path.GetFileName(plugin)));
            // The logger's settings: its CNC, and the macros two judgement types write to (the second one not written)
            File.WriteAllLines(Path.Combine(exeDir, "Config.ini"), new[] { "[Mc]", "IpAdr=127.0.0.1", $"Port={cncPort}",
                "[ImageJudge.ToolWear]", "MacroWriteEnabled=True", "MacroNo=510", "[ImageJudge.ChipDetection]", "MacroNo=511" });
            var exeDirBefore = Program.Config.ExeDir;
            Program.Config.ExeDir = exeDir;
            try
            {
                Program.Start("mcuser", "pw", "mc1");
                var path = ((LoggerHost)Program.Logger).FirstNcPath;
                // Two reads of the trigger macro: the plug-in has its camera config and its first value (0) as baseline.
                Dictionary<int, double> seen = null;
                for (var i = 0; i < 2; i++)
                {
                    var prev = seen;
                    // Comparing references notices a new dictionary from each read, not changed
                    // contents, so the loop counts two completed reads.
                    Assert.True(SpinWait.SpinUntil(() => (seen = path.MacroValues) != prev && seen.ContainsKey(500), 20000));
                }
                // Locked like every other access to cnc in this test while the logger polls it.
                lock (cnc) cnc.Macros[500] = 7;

                var capture = NextCapture();
                Assert.Equal((0, RemoteCameraTiming.MacroChanged), (capture.CameraIndex, capture.Timing));
                // Main program number 1000 is reported as "O1000".
                Assert.Equal(("O1234", "O1000", 42), (capture.Photo.PrgNo, capture.Photo.MainPrgNo, capture.Photo.PrgRow));

                Program.Service.NotifyRemoteCameraComplete(new NotifyRemoteCameraCompleteArgs { TargetMcId = "mc1", CameraIndex = 0, Success = true,
                    JudgeNgMacroValues = { [ImageJudgeType.ToolWear] = 2, [ImageJudgeType.ChipDetection] = 3 } });
                // Waits until the completion has reset the trigger macro to 0 and macro 510 has
                // been written.
                Assert.True(SpinWait.SpinUntil(() => { lock (cnc) return cnc.Macros[500] == 0 && cnc.Macros.ContainsKey(510); }, 20000));
                lock (cnc) Assert.Equal((2.0, false), (cnc.Macros[510], cnc.Macros.ContainsKey(511)));

                // An alarm the second camera waits for, raised while the program runs
                lock (cnc) cnc.Alarms.Add(1000, "OVER TRAVEL");
                capture = NextCapture();
                Assert.Equal((1, RemoteCameraTiming.Alarm, "1000", "OVER TRAVEL"), (capture.CameraIndex, capture.Timing, capture.Photo.AlarmNo, capture.Photo.AlarmContent));

                // The program ends (start to reset): the third camera hears of the process end
                lock (cnc) cnc.Run = 0;
                capture = NextCapture();
                Assert.Equal((2, RemoteCameraTiming.ProcessEnd), (capture.CameraIndex, capture.Timing));
            }
            finally
            {
                Program.End();
                Program.Config.ExeDir = exeDirBefore;
                Environment.SetEnvironmentVariable("GALLEVIO_SERVER_URL", before);
            }
        }

        /// <summary>What the camera machine fetches from the server.</summary>
        static RemoteCameraCaptureCallbackNotifyInfo NextCapture()
        {
            RemoteCameraCaptureCallbackNotifyInfo capture = null;
            // Polls the server as cam1 for up to 20 s until a capture notice shows up.
            Assert.True(SpinWait.SpinUntil(() => (capture = Program.Service.GetCallbackNotifications(true, new GetCallbackNotificationsArgs { McId = "cam1" })
                .OfType<RemoteCameraCaptureCallbackNotifyInfo>().FirstOrDefault()) != null, 20000));
            return capture;
        }

        [Fact]
        public void PathReportsEachAlarmOnceAndDropsItsValuesWhenTheCncIsGone()
        {
            var port = FreePort();
            var path = new NcPath(0, "127.0.0.1", port);
            // No CNC is registered at this port yet, so a read gives no alarms and the path
            // reports no connection and no data.
            Assert.Empty(path.Read(new List<int> { 500 }));
            Assert.Equal((false, OperationType.Nodata), (path.IsConnect, path.OperationType));

            var cnc = new Focas1.Cnc { Run = 2 };
            cnc.Alarms.Add(1000, "OVER TRAVEL");
            Focas1.Cnc.Add("127.0.0.1", port, cnc);
            // With alarm 1000 present the first read reports it; Run 2 is read as Pause below.
            Assert.Equal(1000, Assert.Single(path.Read(new List<int> { 500 })).AlmNo);
            // a vacant macro variable has no value
            Assert.Equal((true, OperationType.Pause, 0), (path.IsConnect, path.OperationType, path.MacroValues.Count));
            cnc.Alarms.Add(1001, "SERVO");
            // Only the new alarm 1001 is reported; 1000, still present, was reported already.
            Assert.Equal(1001, Assert.Single(path.Read(new List<int> { 500 })).AlmNo);
            Assert.Empty(path.Read(new List<int> { 500 }));
        }

        static int FreePort()
        {
            // Binding port 0 gets a free port from the OS; stopping the listener releases it for
            // the server or emulator.
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            return port;
        }
    }
}
