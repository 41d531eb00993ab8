using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMV;
using Xunit;
using Server = GalleVioServer.Server;

namespace Ralvero.Tests.KMV
{
    /// <summary>A viewer plug-in as a plug-in DLL carries one (this test assembly, copied into the plug-in folder).</summary>
    public class TestViewerPlugin : Ralvero.VALVARIO.ViewerPluginBase.ViewerPluginBase
    {
        public override IList<MenuItem> GetMenuItems() => new List<MenuItem> { new MenuItem("test menu", () => { }) };
    }

    [Collection("WinForms")]
    public class ViewerStartTests
    {
        // The viewer's start: the saved login goes to the server, the PC is authenticated (a master on the company
        // network needs no token), the DB manager starts and the plug-ins of <exe dir>/Plugins are loaded, where the
        // build places every viewer plug-in DLL. (005, 021 and 032 hold WPF controls, which Mono lacks; 001 is a
        // settings library; 002 and 030 have their main class out of the build.)
        [Fact]
        public void TheStartLogsInAuthenticatesThePcAndLoadsTheViewerPlugins()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "kmv" + Guid.NewGuid().ToString("N")));
            var plugins = dir.CreateSubdirectory("Plugins").FullName;
            var asm = typeof(TestViewerPlugin).Assembly.Location;
            File.Copy(asm, Path.Combine(plugins, Path.GetFileName(asm)));
            foreach (var dll in Directory.GetFiles(Path.Combine(RepoDir(), "029_RalveroVALVARIOKMV", "bin", "Debug", "Plugins"), "*.dll"))
                File.Copy(dll, Path.Combine(plugins, Path.GetFileName(dll)));
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            using var server = new Server(Path.Combine(dir.FullName, "server"), port);
            server.Store.Put("Account", "admin", new JObject { ["Id"] = "admin", ["Password"] = "pw", ["IsMaster"] = true, ["IsInternalConnection"] = true });
            server.Start();
            var before = Environment.GetEnvironmentVariable("GALLEVIO_SERVER_URL");
            Environment.SetEnvironmentVariable("GALLEVIO_SERVER_URL", server.Url);
            Program.ExePath = dir.FullName;
            Program.AppDataPath = Path.Combine(dir.FullName, "AppData");
            Program.TempDir = Path.Combine(dir.FullName, "Temp");
            Directory.CreateDirectory(Program.AppDataPath);
            var saved = new Config();
            saved.App.WebApi.LoginId = "admin";
            saved.App.WebApi.LoginPassword = "pw";
            saved.Write();
            try
            {
                Assert.True(Program.Start());

                Assert.True(Program.Service.IsConnected);
                Assert.IsType<ViewerHost>(Ralvero.VALVARIO.ViewerPluginBase.Program.Viewer);
                var loaded = Program.PluginMng.ViewerPlugins.Select(x => x.GetType().Assembly.GetName().Name).ToList();
                var expected = new[] { "AndonPlugin", "AutomaticProductionLoadForecastPlugin", "ChatterSuppressionPrgPlugin", "EnOceanSensorDataPlugin",
                    "McIndicatorMakePlugin", "McMaintenanceHistoryPlanPlugin", "ObjectAiLearnPlugin", "PowerTransitionPlugin", "ProductionPlanPlugin", "RemoteCameraPlugin",
                    "ToolLifeMonitor", "WelderAbnormalAndonPlugin", "WelderProductivityPlugin", "WorkerLinkagePlugin" };
                Assert.Equal(new string[0], expected.Select(x => "Ralvero.VALVARIO." + x).Except(loaded).ToArray());
                Assert.Contains(Program.PluginMng.GetMenuItems(), x => x.Text == "test menu");
            }
            finally
            {
                Program.PluginMng.Term();
                Program.Service?.Dispose();
                Environment.SetEnvironmentVariable("GALLEVIO_SERVER_URL", before);
            }
        }

        static string RepoDir()
        {
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "Ralvero.sln"))) d = d.Parent;
            return d.FullName;
        }
    }
}
