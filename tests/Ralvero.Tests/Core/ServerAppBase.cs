/*
 * Gives each test a server on a free loopback port holding an account, a web service logged in
 * with that account, and App initialised on a fresh temp folder. The constructor stores the
 * account before the login. Dispose frees the service and server before deleting the folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GalleVioServer;
using Newtonsoft.Json.Linq;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.Tests.Core
{
    /// <summary>The library as a program starts it: a login on the server stand-in and KMLib.App initialised on a temp folder.</summary>
    public abstract class ServerAppBase : IDisposable
    {
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "core" + Guid.NewGuid().ToString("N"));
        protected readonly Server Server;
        protected readonly WebService Service = new WebService(true, false, "Test", "", default(GalleVio.MachineMajorType), false);

        protected ServerAppBase(JObject account = null, DbManager dbm = null)
        {
            // Port 0 lets the system pick a free port, which is read and then released for the
            // server to use.
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            Server = new Server(Path.Combine(Dir, "server"), port);
            Server.Store.Put("Account", "user", account ?? new JObject { ["Id"] = "user", ["Password"] = "pw" });
            Server.Start();
            Service.InitIgnoreException("user", "pw", Server.Url);
            App.Initialize(Path.Combine(Dir, "AppData"), "Test", Path.Combine(Dir, "Temp"), Service, null, Dir, null, null, null, dbm: dbm);
        }

        /// <summary>
        /// A failed folder delete is ignored.
        /// </summary>
        public void Dispose() { Service.Dispose(); Server.Dispose(); try { Directory.Delete(Dir, true); } catch (IOException) { } }
    }
}
