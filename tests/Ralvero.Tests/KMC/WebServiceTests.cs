/*
 * Runs each test against a local server on a free loopback port, with its own temp data folder,
 * one stored account and a client logged in to it. The tests cover adding and searching machine
 * accidents and updating an accident the server lacks. They also cover routing a camera completion
 * to the logger of the target machine, the token flow of PC authentication, and a failed login.
 * Dispose closes the client, then the server, then deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.Callbacks;
using GalleVio.ServiceArgses;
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
        /// <summary>
        /// A new GUID for each test instance keeps repeated or parallel runs from sharing server
        /// data.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "gv" + Guid.NewGuid().ToString("N"));
        private readonly WebService _service = new WebService(true, false, "Test", "", default(GalleVio.MachineMajorType), false);

        public WebServiceTests()
        {
            // Binding port 0 lets the OS pick a free port; the listener is stopped at once so the
            // server can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            _server = new Server(_dir, port);
            // The account is stored before Start so the login below succeeds with the same id and
            // password.
            _server.Store.Put("Account", "user", new JObject { ["Id"] = "user", ["Password"] = "pw" });
            _server.Start();
            // InitIgnoreException reports a failed login through IsConnected and LastError instead
            // of throwing, as WrongPasswordDoesNotConnect checks.
            _service.InitIgnoreException("user", "pw", _server.Url);
        }

        public void Dispose() { _service.Dispose(); _server.Dispose(); Directory.Delete(_dir, true); }

        [Fact]
        public void AccidentAddedIsFoundBySearch()
        {
            _service.AddMcAccident(new McAccident { McId = "mc1", WorkClassification = "spindle", OccuredDate = new DateTime(2024, 5, 1) });
            _service.AddMcAccident(new McAccident { McId = "mc2", WorkClassification = "coolant", OccuredDate = new DateTime(2024, 5, 2) });
            // Filtering on mc1 must leave one group holding one accident, the spindle one; the mc2
            // entry is filtered out.
            var found = _service.SearchDwhMcAccidents(new McAccidentSearchCondition { McIdFilterEnabled = true, SelectedMcIdList = new List<string> { "mc1" } });
            Assert.Equal("spindle", Assert.Single(Assert.Single(found).Value).WorkClassification);
        }

        [Fact]
        public void UpdateOfAMissingAccidentAsksForReload()
        {
            // "gone" was never added, so the server cannot find it and the result asks the caller
            // to reload.
            var res = _service.UpdateMcAccident(UpdateMcAccidentArgs.ForStart(new McAccident { Id = "gone", McId = "mc1" }));
            Assert.Equal(UpdateMcAccidentErr.NeedsReLoad, res.Err);
        }

        [Fact]
        public void CameraCompletionReachesTheLoggerOfItsMachine()
        {
            // A second client with the flags swapped and machine id mc1; callbacks aimed at mc1
            // reach it.
            var logger = new WebService(false, true, "Logger", "mc1", default(MachineMajorType), false);
            logger.InitIgnoreException("user", "pw", _server.Url);
            var got = new System.Threading.ManualResetEventSlim();
            RemoteCameraCompleteCallbackNotifyInfo info = null;
            logger.Callback.RemoteCameraComplete += (s, e) => { info = e; got.Set(); };
            // Sent for mc2 first: if it reached this logger, info would carry camera index 1 and
            // no success, and the checks below would fail.
            _service.NotifyRemoteCameraComplete(new NotifyRemoteCameraCompleteArgs { TargetMcId = "mc2", CameraIndex = 1 });
            _service.NotifyRemoteCameraComplete(new NotifyRemoteCameraCompleteArgs { TargetMcId = "mc1", CameraIndex = 2, Success = true });
            // Notices arrive asynchronously, so the test waits up to 10 s for the handler.
            Assert.True(got.Wait(10000));
            Assert.Equal(2, info.CameraIndex);
            Assert.True(info.Success);
            logger.Dispose();
        }

        [Fact]
        public void PcIsAuthenticatedOnlyWithItsToken()
        {
            var pcKey = WebService.CreatePcKey();
            _service.RequestPcToken(new PcAuthenticationRequestInfo { PcKey = pcKey, UserMailAdress = "a@b.example" });
            Assert.Equal("InvalidToken", Assert.Throws<WebServiceException>(() => _service.AuthenticatePc("WRONG", pcKey)).Code);
            // Until a PC authentication succeeds, setting the access level throws.
            Assert.Throws<WebServiceException>(() => _service.SetAccessLevel(new AccessLevelSetInfo { Level = 2 }));
            // The token that would be mailed is read straight from the server store, under the
            // request's PC key.
            var mailedToken = (string)_server.Store.Get("PcAuthenticationRequest", pcKey)["Token"];
            Assert.NotEmpty(_service.AuthenticatePc(mailedToken, pcKey));
            // A successful authentication stores a record under the PC key that carries the mail
            // address from the request.
            Assert.Equal("a@b.example", (string)_server.Store.Get("PcAuthentication", pcKey)["UserMailAddress"]);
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
