using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GalleVioServer;
using Newtonsoft.Json.Linq;
using Ralvero.Valvario.KMC;
using Xunit;

namespace Ralvero.Tests.KMC
{
    public class WebServiceTests : IDisposable
    {
        private readonly Server _server;
        private readonly WebService _service = new WebService(true, false, "Test", "", default(GalleVio.MachineMajorType), false);

        public WebServiceTests()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            _server = new Server(Path.Combine(Path.GetTempPath(), "gv" + Guid.NewGuid().ToString("N")), port);
            _server.Store.Put("Account", "user", new JObject { ["Id"] = "user", ["Password"] = "pw" });
            _server.Start();
            _service.InitIgnoreException("user", "pw", _server.Url);
        }

        public void Dispose() { _service.Dispose(); _server.Dispose(); }

        [Fact]
        public void LockWrittenIsReadBack()
        {
            Assert.True(_service.IsConnected);
            _service.StartToolManageLock("mc1");
            Assert.True(_service.ToolManageLocked("mc1"));
            Assert.False(_service.ToolManageLocked("mc2"));
        }

        [Fact]
        public void WrongPasswordDoesNotConnect()
        {
            var other = new WebService(true, false, "Test", "", default(GalleVio.MachineMajorType), false);
            other.InitIgnoreException("user", "bad", _server.Url);
            Assert.False(other.IsConnected);
            Assert.Equal("LoginFailed", ((WebServiceException)other.LastError).Code);
        }
    }
}
