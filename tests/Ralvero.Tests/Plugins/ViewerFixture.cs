using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using Ralvero.VALVARIO.KMV;
using Xunit;
using Server = GalleVioServer.Server;

namespace Ralvero.Tests.Plugins
{
    /// <summary>
    /// A viewer started as ViewerStartTests starts it (server stand-in, saved login, PC authentication, DB manager),
    /// with an empty plug-in folder: the tests run the referenced plug-ins' code through ViewerPluginBase.Program.Viewer.
    /// </summary>
    public class ViewerFixture : IDisposable
    {
        public Server Server { get; }
        public string Dir { get; } = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "kmvp" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly string _urlBefore = Environment.GetEnvironmentVariable("GALLEVIO_SERVER_URL");

        public ViewerFixture()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "Plugins"));
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            Server = new Server(Path.Combine(Dir, "server"), port);
            Server.Store.Put("Account", "admin", new JObject { ["Id"] = "admin", ["Password"] = "pw", ["IsMaster"] = true, ["IsInternalConnection"] = true });
            Server.Start();
            Environment.SetEnvironmentVariable("GALLEVIO_SERVER_URL", Server.Url);
            Program.ExePath = Dir;
            Program.AppDataPath = Path.Combine(Dir, "AppData");
            Program.TempDir = Path.Combine(Dir, "Temp");
            Directory.CreateDirectory(Program.AppDataPath);
            var saved = new Config();
            saved.App.WebApi.LoginId = "admin";
            saved.App.WebApi.LoginPassword = "pw";
            saved.Write();
            Assert.True(Program.Start());
        }

        public void Dispose()
        {
            Program.PluginMng.Term();
            Program.DbManager?.Term();
            Program.Service?.Dispose();
            Server.Dispose();
            Environment.SetEnvironmentVariable("GALLEVIO_SERVER_URL", _urlBefore);
        }
    }

    /// <summary>Runs after the parallel collections, so the viewer's static state is not shared with ViewerStartTests.</summary>
    [CollectionDefinition("Viewer", DisableParallelization = true)]
    public class ViewerCollection : ICollectionFixture<ViewerFixture>
    {
    }
}
