using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using GalleVioServer;
using Newtonsoft.Json.Linq;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib;
using Xunit;

namespace Ralvero.Tests.Core
{
    public class FileCacheTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "fc" + Guid.NewGuid().ToString("N"));
        private readonly Server _server;
        private readonly WebService _service = new WebService(true, false, "Test", "", default(GalleVio.MachineMajorType), false);
        private readonly ServerFileCache _cache = new ServerFileCache();

        public FileCacheTests()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            _server = new Server(Path.Combine(_dir, "server"), port);
            _server.Store.Put("Account", "user", new JObject { ["Id"] = "user", ["Password"] = "pw" });
            _server.Start();
            _service.InitIgnoreException("user", "pw", _server.Url);
            App.Initialize(Path.Combine(_dir, "AppData"), "Test", Path.Combine(_dir, "Temp"), _service, null, _dir, Path.Combine(_dir, "McData"), _cache, null);
            FileCache.RootDirectory = Path.Combine(_dir, "cache");
        }

        public void Dispose()
        {
            _cache.Dispose();
            FileCache.RootDirectory = "";
            _service.Dispose(); _server.Dispose(); Directory.Delete(_dir, true);
        }

        private void ServerFile(string path, DateTime date, byte[] data) =>
            _server.Store.Put("File", path, new JObject { ["Path"] = path, ["LastWriteDate"] = date, ["Data"] = Convert.ToBase64String(data) });

        private void ServerFile(string path, DateTime date, string text) => ServerFile(path, date, Encoding.UTF8.GetBytes(text));

        private static string Local(string path) => File.ReadAllText(FileCache.GetFullPath(path));

        // A file is fetched into the cache; asked again within 30 s the server is not asked; a forced refresh
        // fetches the server's newer copy, which the client's recorded date shows to be newer.
        [Fact]
        public void ServerFilesAreCachedAndRefreshedWhenNewer()
        {
            _cache.Init();
            const string path = @"mc1\General\a.txt";
            ServerFile(path, new DateTime(2024, 1, 1), "v1");

            Assert.True(App.Cache.RefreshFiles(new List<string> { path }));
            Assert.Equal("v1", Local(path));
            Assert.Equal(new DateTime(2024, 1, 1), _cache.GetClientFileInfo(path).LastWriteDate);

            ServerFile(path, new DateTime(2024, 2, 1), "v2");
            Assert.True(App.Cache.RefreshFiles(new List<string> { path }));
            Assert.Equal("v1", Local(path));

            Assert.True(App.Cache.RefreshFiles(new List<string> { path }, true));
            Assert.Equal("v2", Local(path));
            Assert.Equal(new DateTime(2024, 2, 1), _cache.GetClientFileInfo(path).LastWriteDate);
        }

        // When the server can't be reached the refresh fails (the caller reports the recorded error) and keeps
        // no record, so the next refresh asks again.
        [Fact]
        public void AnUnreachableServerFailsTheRefresh()
        {
            _cache.Init();
            const string path = @"mc1\General\c.txt";
            ServerFile(path, new DateTime(2024, 1, 1), "c");
            _server.Dispose();

            Assert.False(App.Cache.RefreshFiles(new List<string> { path }));
            Assert.NotEqual("", App.LastErrMsg);
            Assert.False(File.Exists(FileCache.GetFullPath(path)));
            Assert.False(App.Cache.RefreshFiles(new List<string> { path }));
        }

        // A file of a past machine day is rechecked only after a period that grows with its age, as long as the
        // record and the disk agree: a forced refresh keeps the cached copy, a file lost from disk is fetched again,
        // and a file the server lacked (recorded as missing) is not asked for again.
        [Fact]
        public void OldDayFilesAreRecheckedOnlyWhenRecordAndDiskDisagree()
        {
            _cache.Init();
            const string day = @"mc1\20240101\d.txt";
            const string lacking = @"mc1\20240101\e.txt";
            ServerFile(day, new DateTime(2024, 1, 1, 12, 0, 0), "v1");
            Assert.True(App.Cache.RefreshFiles(new List<string> { day, lacking }));
            Assert.False(File.Exists(FileCache.GetFullPath(lacking)));

            ServerFile(day, new DateTime(2024, 1, 2), "v2");
            ServerFile(lacking, new DateTime(2024, 1, 2), "e");
            Assert.True(App.Cache.RefreshFiles(new List<string> { day, lacking }, true));
            Assert.Equal("v1", Local(day));
            Assert.False(File.Exists(FileCache.GetFullPath(lacking)));

            File.Delete(FileCache.GetFullPath(day));
            Assert.True(App.Cache.RefreshFiles(new List<string> { day }, true));
            Assert.Equal("v2", Local(day));
        }

        // A Bin.zip from the server is unpacked beside it, each entry recorded under its own cache path with the
        // zip's date.
        [Fact]
        public void BinZipEntriesAreUnpackedAndRecordedUnderTheirCachePaths()
        {
            _cache.Init();
            var packed = new MemoryStream();
            using (var zip = new Ionic.Zip.ZipFile())
            {
                zip.AddEntry("x.bin", new byte[] { 9, 8 });
                zip.Save(packed);
            }
            ServerFile(RemoteFiles.BinZip, new DateTime(2024, 4, 1), packed.ToArray());

            Assert.True(App.Cache.RefreshFiles(new List<string> { RemoteFiles.BinZip }));
            Assert.Equal(new byte[] { 9, 8 }, File.ReadAllBytes(FileCache.GetFullPath("x.bin")));
            Assert.Equal(new DateTime(2024, 4, 1), _cache.GetClientFileInfo("x.bin").LastWriteDate);
        }

        // A .bingzip from the server is unpacked beside it as the .bin of the same name, which is recorded with
        // the server's date; a disabled cache still downloads but keeps no record.
        [Fact]
        public void BinGZipIsUnpackedAndADisabledCacheKeepsNoRecord()
        {
            _cache.Init();
            const string gz = @"mc1\Data\t.bingzip";
            var packed = new MemoryStream();
            using (var zip = new GZipStream(packed, CompressionMode.Compress, true)) zip.Write(new byte[] { 1, 2, 3 }, 0, 3);
            ServerFile(gz, new DateTime(2024, 3, 1), packed.ToArray());

            Assert.True(App.Cache.RefreshFiles(new List<string> { gz }));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(FileCache.GetFullPath(@"mc1\Data\t.bin")));
            Assert.Equal(new DateTime(2024, 3, 1), _cache.GetClientFileInfo(@"mc1\Data\t.bin").LastWriteDate);

            using (var off = new ServerFileCache())
            {
                off.Init(disable: true);
                const string path = @"mc2\General\b.txt";
                ServerFile(path, new DateTime(2024, 1, 1), "b");
                Assert.True(off.RefreshFiles(new List<string> { path }));
                Assert.Equal("b", Local(path));
                Assert.Equal(default(DateTime), off.GetClientFileInfo(path).LastWriteDate);
            }
        }
    }
}
