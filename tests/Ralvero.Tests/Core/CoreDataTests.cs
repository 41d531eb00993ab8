using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using GalleVio;
using GalleVioServer;
using Newtonsoft.Json.Linq;
using Ralvero.Common.Data;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Configs;
using Ralvero.VALVARIO.KMLib.DataAttributes;
using Ralvero.VALVARIO.KMLib.Operation;
using Xunit;

namespace Ralvero.Tests.Core
{
    [Collection("WinForms")]
    public class CoreDataTests : IDisposable
    {
        private static readonly DateTime T0 = new DateTime(2024, 5, 10, 8, 0, 0);
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "core" + Guid.NewGuid().ToString("N"));
        private readonly Server _server;
        private readonly WebService _service = new WebService(true, false, "Test", "", default(MachineMajorType), false);

        public CoreDataTests()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            _server = new Server(Path.Combine(_dir, "server"), port);
            _server.Store.Put("Account", "user", new JObject { ["Id"] = "user", ["Password"] = "pw" });
            _server.Start();
            _service.InitIgnoreException("user", "pw", _server.Url);
            App.Initialize(Path.Combine(_dir, "AppData"), "Test", Path.Combine(_dir, "Temp"), _service, new WebApiConfig { LoginId = "user" }, _dir, null, null, null);
        }

        public void Dispose()
        {
            App.MyAttributeList = new List<GalleVio.SqlServerModel.DataAttributeInfo>();
            App.MyShareList = new List<GalleVio.SqlServerModel.ShareAttributeInfo>();
            App.AllDataShareUsers = new List<string>();
            _service.Dispose(); _server.Dispose(); Directory.Delete(_dir, true);
        }

        private static Operation Run(string attributes, int minute, OperationType type = OperationType.Cutting) => new Operation
        {
            Type = type, DataAttributeStr = attributes, CutBeginDate = T0.AddMinutes(minute), MainPrgName = "O100", PrgName = "O100", VolumeCount = 1, ValueCountUp = true,
        };

        // A cut trend file compressed as the logger leaves it (.bin to .bingzip, the source removed) is unpacked to memory
        // as the trend reader opens it, and over a longer old file as the file cache unpacks it; a file that is no GZip
        // fails with the error set.
        [Fact]
        public void ATrendFileCompressedAndUnpackedHasItsBytes()
        {
            var bin = Path.Combine(_dir, "trend.bin");
            var bytes = Enumerable.Range(0, 100000).Select(x => (byte)(x % 7)).ToArray();
            File.WriteAllBytes(bin, bytes);
            var gz = BinGZip.CompressPath(bin);

            Assert.True(BinGZip.Compress(bin, gz));
            Assert.False(File.Exists(bin));
            Assert.True(BinGZip.IsCompressPath(gz));
            Assert.True(BinGZip.Decompress(gz, out var mem));
            Assert.Equal(bytes, mem.ToArray());
            File.WriteAllBytes(bin, new byte[200000]);
            Assert.True(BinGZip.Decompress(gz, bin));
            Assert.Equal(bytes, File.ReadAllBytes(bin));

            Assert.Equal("a.txt", BinGZip.CompressPath("a.txt"));
            Assert.False(BinGZip.Decompress(bin, out _));
            Assert.NotEqual("", App.LastErrMsg);
        }

        // The shares read from the server decide what another company's program runs show: a run of an attribute that
        // company shares with this login (or of attribute -1) is kept, another one becomes idling without names or
        // counts; an attribute-0 record counts up only at the cut start of a kept run.
        [Fact]
        public void AnotherCompanysRunsShowOnlyTheSharedAttributes()
        {
            _server.Store.Put("ShareAttributeInfo", "s1", new JObject { ["User1"] = "other".Encrypto("USER"), ["User2"] = "user", ["TargetAttributeId"] = 5 });
            _server.Store.Put("ShareAttributeInfo", "s2", new JObject { ["User1"] = "user".Encrypto("OTHER"), ["User2"] = "other", ["TargetAttributeId"] = 7 });
            DataAttributeMng.UpdateAllInfos();
            var ops = new List<Operation> { Run("5", 0), Run("-1", 10), Run("7", 20), Run("0", 0, OperationType.Pause), Run("0", 20, OperationType.Pause) };

            var result = DataAttributeMng.CheckOperationAttribute(new MachineInfoKey { EditUser = "OTHER" }, ops);

            Assert.Equal(new[] { OperationType.Cutting, OperationType.Cutting, OperationType.Idling }, result.Take(3).Select(x => x.Type).ToArray());
            Assert.Equal(new[] { "O100", "O100", "" }, result.Take(3).Select(x => x.MainPrgName));
            Assert.Equal(new[] { 1, 1, 0 }, result.Take(3).Select(x => x.VolumeCount));
            Assert.Equal(new[] { true, true, false, true, false }, result.Select(x => x.ValueCountUp));
        }

        // Runs of this login's own machines, and of a company sharing all its data with this login, are all shown.
        [Fact]
        public void OwnAndAllDataSharedMachinesAreNotFiltered()
        {
            _server.Store.Put("AllDataShare", "a1", new JObject { ["User1"] = "third", ["User2"] = "user" });
            _server.Store.Put("AllDataShare", "a2", new JObject { ["User1"] = "fourth", ["User2"] = "other" });
            DataAttributeMng.UpdateAllInfos();

            Assert.Equal(new[] { "third" }, App.AllDataShareUsers);
            Assert.Equal(OperationType.Cutting, DataAttributeMng.CheckOperationAttribute(new MachineInfoKey { EditUser = "Third" }, new List<Operation> { Run("9", 0) }).Single().Type);
            Assert.Equal(OperationType.Cutting, DataAttributeMng.CheckOperationAttribute(new MachineInfoKey { EditUser = "user" }, new List<Operation> { Run("9", 0) }).Single().Type);
            Assert.Equal(OperationType.Idling, DataAttributeMng.CheckOperationAttribute(new MachineInfoKey { EditUser = "fourth" }, new List<Operation> { Run("9", 0) }).Single().Type);
        }
    }
}
