using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Server = GalleVioServer.Server;
using Newtonsoft.Json.Linq;
using Ralvero.VALVARIO.KMLL;
using Xunit;

namespace Ralvero.Tests.KMLL
{
    /// <summary>Not beside the viewer's start (ViewerStartTests), which sets the same server URL variable.</summary>
    [CollectionDefinition(nameof(LoggerStartTests), DisableParallelization = true)]
    [Collection(nameof(LoggerStartTests))]
    public class LoggerStartTests
    {
        [Fact]
        public void StartLogsInAsTheMachinesLoggerAndEndLogsOut()
        {
            var dir = Path.Combine(Path.GetTempPath(), "gv" + Guid.NewGuid().ToString("N"));
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            using var server = new Server(dir, port);
            server.Store.Put("Account", "mcuser", new JObject { ["Id"] = "mcuser", ["Password"] = "pw" });
            server.Start();
            var before = Environment.GetEnvironmentVariable("GALLEVIO_SERVER_URL");
            Environment.SetEnvironmentVariable("GALLEVIO_SERVER_URL", server.Url);
            // The build places the logger plug-ins (006) in <logger exe dir>/Plugins.
            var exeDir = Directory.CreateDirectory(Path.Combine(dir, "exe")).FullName;
            var plugin = Path.Combine(RepoDir(), "025_RalveroVALVARIOKMLL", "bin", "Debug", "Plugins", "Ralvero.VALVARIO.RemoteCameraTriggerPlugin.dll");
            File.Copy(plugin, Path.Combine(Directory.CreateDirectory(Path.Combine(exeDir, "Plugins")).FullName, Path.GetFileName(plugin)));
            var exeDirBefore = Program.Config.ExeDir;
            Program.Config.ExeDir = exeDir;
            try
            {
                Program.Start("mcuser", "pw", "mc1");
                Assert.True(Program.Service.IsConnected);
                Assert.Equal(("mc1", false), (Program.Service.McId, Program.Service.IsViewer));
                Assert.Same(Program.Service, Program.Logger.Service);
                Assert.Same(Program.Logger, Ralvero.VALVARIO.LoggerPluginBase.Program.Logger);
                Assert.Equal("Ralvero.VALVARIO.RemoteCameraTriggerPlugin", Assert.Single(Program.LoggerPlugins).Name);
            }
            finally
            {
                Program.End();
                Program.Config.ExeDir = exeDirBefore;
                Environment.SetEnvironmentVariable("GALLEVIO_SERVER_URL", before);
            }
            Assert.Null(Program.Service);
        }

        static string RepoDir()
        {
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "Ralvero.sln"))) d = d.Parent;
            return d.FullName;
        }
    }
}
