using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio;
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
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "gv" + Guid.NewGuid().ToString("N"));
        private readonly WebService _service = new WebService(true, false, "Test", "", default(GalleVio.MachineMajorType), false);

        public WebServiceTests()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            _server = new Server(_dir, port);
            _server.Store.Put("Account", "user", new JObject { ["Id"] = "user", ["Password"] = "pw" });
            _server.Start();
            _service.InitIgnoreException("user", "pw", _server.Url);
        }

        public void Dispose() { _service.Dispose(); _server.Dispose(); Directory.Delete(_dir, true); }

        [Fact]
        public void MachineWrittenIsReadBack()
        {
            _service.SetEditMcList(new List<MachineInfoKey> { new MachineInfoKey { McId = "mc1", Name = "Lathe 1", Company = "A" } });
            Assert.Equal("Lathe 1", _service.GetMcInfo("mc1").Name);
            Assert.Equal(new[] { "mc1" }, _service.GetMcList(false).Select(x => x.McId));
        }

        [Fact]
        public void PcIsAuthenticatedOnlyWithItsToken()
        {
            var pcKey = WebService.CreatePcKey();
            _service.RequestPcToken(new PcAuthenticationRequestInfo { PcKey = pcKey, UserMailAdress = "a@b.example" });
            Assert.Equal("InvalidToken", Assert.Throws<WebServiceException>(() => _service.AuthenticatePc("WRONG", pcKey)).Code);
            Assert.Throws<WebServiceException>(() => _service.SetAccessLevel(new AccessLevelSetInfo { Level = 2 }));
            var mailedToken = (string)_server.Store.Get("PcAuthenticationRequest", pcKey)["Token"];
            Assert.NotEmpty(_service.AuthenticatePc(mailedToken, pcKey));
            _service.SetAccessLevel(new AccessLevelSetInfo { Level = 2 });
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
