using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using Ralvero.VALVARIO.KMV;
using Xunit;
using Server = GalleVioServer.Server;

namespace Ralvero.Tests.KMV
{
    /// <summary>The tests of the started viewer (test collections run one after another: the viewer, the logger and the
    /// tests that set KMLib.App share its static state).</summary>
    [CollectionDefinition("Viewer")]
    public class ViewerCollection : ICollectionFixture<ViewerFixture> { }

    /// <summary>
    /// The viewer started once as its exe starts it: a saved login against the server stand-in, and every viewer plug-in the
    /// build places in 029's Plugins folder copied beside a test plug-in (this assembly) into the plug-in folder.
    /// </summary>
    public sealed class ViewerFixture : IDisposable
    {
        public Server Server { get; }
        public bool Started { get; }
        readonly string _urlBefore = Environment.GetEnvironmentVariable("GALLEVIO_SERVER_URL");

        public ViewerFixture()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "kmv" + Guid.NewGuid().ToString("N")));
            var plugins = dir.CreateSubdirectory("Plugins").FullName;
            var asm = typeof(TestViewerPlugin).Assembly.Location;
            File.Copy(asm, Path.Combine(plugins, Path.GetFileName(asm)));
            foreach (var dll in Directory.GetFiles(Path.Combine(RepoDir(), "029_RalveroVALVARIOKMV", "bin", "Debug", "Plugins"), "*.dll"))
                File.Copy(dll, Path.Combine(plugins, Path.GetFileName(dll)));
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            Server = new Server(Path.Combine(dir.FullName, "server"), port);
            Server.Store.Put("Account", "admin", new JObject { ["Id"] = "admin", ["Password"] = "pw", ["IsMaster"] = true, ["IsInternalConnection"] = true });
            Server.Start();
            Environment.SetEnvironmentVariable("GALLEVIO_SERVER_URL", Server.Url);
            Program.ExePath = dir.FullName;
            Program.AppDataPath = Path.Combine(dir.FullName, "AppData");
            Program.TempDir = Path.Combine(dir.FullName, "Temp");
            Directory.CreateDirectory(Program.AppDataPath);
            var saved = new Config();
            saved.App.WebApi.LoginId = "admin";
            saved.App.WebApi.LoginPassword = "pw";
            saved.Write();
            Started = Program.Start();
        }

        public void Dispose()
        {
            Program.PluginMng.Term();
            Program.Service?.Dispose();
            Server.Dispose();
            Environment.SetEnvironmentVariable("GALLEVIO_SERVER_URL", _urlBefore);
        }

        public static string RepoDir()
        {
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "Ralvero.sln"))) d = d.Parent;
            return d.FullName;
        }
    }
}
