using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalleVio;
using Newtonsoft.Json.Linq;
using System.Net;
using System.Net.Sockets;
using GalleVioServer;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.FanucOpeHistoryFuncs;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.WorkerDataLinkages;
using Xunit;
using static Ralvero.VALVARIO.KMLib.WorkerDataLinkages.WorkerStateType;

namespace Ralvero.Tests.Core
{
    [Collection("WinForms")]
    public class FanucOpeHistoryTests : IDisposable
    {
        private static readonly DateTime Day = new DateTime(2024, 5, 10);
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "fanuc" + Guid.NewGuid().ToString("N"));
        private readonly Server _server;
        private readonly WebService _service = new WebService(true, false, "Test", "", default(MachineMajorType), false);
        private readonly ServerFileCache _cache = new ServerFileCache();

        /// <summary>The library as the viewer starts it, with the cache of server files the operation reads go through.</summary>
        public FanucOpeHistoryTests()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            _server = new Server(Path.Combine(_dir, "server"), port);
            _server.Store.Put("Account", "user", new JObject { ["Id"] = "user", ["Password"] = "pw" });
            _server.Start();
            _service.InitIgnoreException("user", "pw", _server.Url);
            App.Initialize(Path.Combine(_dir, "AppData"), "Test", Path.Combine(_dir, "Temp"), _service, null, _dir, Path.Combine(_dir, "McData"), _cache, null);
            _cache.Init();
        }

        public void Dispose() { _cache.Dispose(); _service.Dispose(); _server.Dispose(); Directory.Delete(_dir, true); }

        /// <summary>A span from and to minutes of the day.</summary>
        private static FanucUserOpSpanInfo Span(WorkerStateType state, int from, int to) =>
            new FanucUserOpSpanInfo(state, Day.AddMinutes(from), Day.AddMinutes(to));

        private static (WorkerStateType, int, int)[] Minutes(IEnumerable<FanucUserOpSpanInfo> spans) =>
            spans.Select(x => (x.UserOperationState, (int)(x.StartDate - Day).TotalMinutes, (int)(x.EndDate - Day).TotalMinutes)).ToArray();

        // The operator spans the logger writes to the day's Operation.db (a span that continues the last row within two
        // read intervals extends it) are read by the viewer from the server as the worker-linkage menu reads them, and
        // made one gap-free timeline of the day, unknown where no span was written.
        [Fact]
        public void TheStoredSpansOfADayBecomeAGapFreeTimeline()
        {
            var db = Path.Combine(_dir, "Operation.db");
            using (var file = new OperationFile(false))
            {
                file.Open(db, Day, false);
                file.WriteFanucUserOpeInfo(Span(Exists, 510, 540), true);
                file.WriteFanucUserOpeInfo(Span(Exists, 541, 600), true);
                file.WriteFanucUserOpeInfo(Span(NotExist, 720, 780), true);
            }
            var remote = RemoteFiles.Operation("fanucmc", Day);
            _server.Store.Put("File", remote, new JObject { ["Path"] = remote, ["LastWriteDate"] = DateTime.Now, ["Data"] = Convert.ToBase64String(File.ReadAllBytes(db)) });

            var ops = new Operations { ReadFanucOperationDataEnabled = true };
            ops.Read(new MachineInfoKey { McId = "fanucmc" }, Day, Day);
            var pair = new FanucInfosPair(ops.FanucOperationInfoList);

            Assert.Equal(new[] { (Exists, 510, 600), (NotExist, 720, 780) }, Minutes(ops.FanucOperationInfoList[Day]));
            Assert.Equal(new[] { (Unknown, 0, 510), (Exists, 510, 600), (Unknown, 600, 720), (NotExist, 720, 780), (Unknown, 780, 1440) }, Minutes(pair[Day]));
            Assert.True(pair.ContainsValidData());
        }

        // Between two spans a gap of up to 1.5 read intervals is filled as "not there" and a longer one as unknown; a
        // span starting before the previous end is dropped; touching spans of one state are joined. A day of filler
        // only holds no valid data, and the filling of today stops at now, of a future day at the last span.
        [Fact]
        public void GapsAreFilledByTheirLengthAndOverlapsDropped()
        {
            var pair = new FanucInfosPair(new Dictionary<DateTime, List<FanucUserOpSpanInfo>>
            {
                [Day] = new List<FanucUserOpSpanInfo> { Span(Exists, 60, 120), Span(Exists, 121, 180), Span(Exists, 150, 240), Span(Exists, 182, 210), Span(Exists, 210, 240) },
            });

            Assert.Equal(new[] { (Unknown, 0, 60), (Exists, 60, 120), (NotExist, 120, 121), (Exists, 121, 180), (Unknown, 180, 182), (Exists, 182, 240), (Unknown, 240, 1440) },
                Minutes(pair[Day]));

            var today = DateTime.Now.Date;
            var future = today.AddDays(2);
            var filler = new FanucInfosPair(new Dictionary<DateTime, List<FanucUserOpSpanInfo>>
            {
                [today] = new List<FanucUserOpSpanInfo>(),
                [future] = new List<FanucUserOpSpanInfo> { new FanucUserOpSpanInfo(Exists, future.AddHours(1), future.AddHours(2)) },
            });
            Assert.False(new FanucInfosPair(new Dictionary<DateTime, List<FanucUserOpSpanInfo>> { [today] = new List<FanucUserOpSpanInfo>() }).ContainsValidData());
            Assert.Equal(Unknown, Assert.Single(filler[today]).UserOperationState);
            Assert.True((DateTime.Now - filler[today][0].EndDate).TotalMinutes < 1);
            Assert.Equal(future.AddHours(2), filler[future].Last().EndDate);
        }

        // A written span continues the last one only in the same state and within two read intervals of its end.
        [Fact]
        public void ASpanContinuesTheLastOneInTheSameStateWithinTwoReadIntervals()
        {
            var last = Span(Exists, 540, 600);

            Assert.True(FanucOpeSpanSeq.DataIsUpdate(Span(Exists, 602, 660), last));
            Assert.True(FanucOpeSpanSeq.DataIsUpdate(Span(Exists, 570, 660), last));
            Assert.False(FanucOpeSpanSeq.DataIsUpdate(Span(Exists, 603, 660), last));
            Assert.False(FanucOpeSpanSeq.DataIsUpdate(Span(NotExist, 600, 660), last));
        }
    }
}
