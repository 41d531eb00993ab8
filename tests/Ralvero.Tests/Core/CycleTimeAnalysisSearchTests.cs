/*
 * Starts a local server on a free loopback port with one account and points the library at it. It
 * then seeds three works and two last-month history rows in the server's store and runs the cycle
 * time search limited to one machine. Each work is compared only with history of the same parts
 * number and main program. Everything lives under one temporary directory, which is deleted at the
 * end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using GalleVio.SqlServerModel;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.CycleTimeAnalysis;
using Xunit;
using Server = GalleVioServer.Server;

namespace Ralvero.Tests.Core
{
    [Collection("WinForms")]
    public class CycleTimeAnalysisSearchTests
    {
        /// <summary>
        /// The search finds the works of the chosen machines and compares their cycle time with the history of
        /// the same work (same machine, path, parts number, process and main program) a month before.
        /// </summary>
        [Fact]
        public void SearchComparesWorksWithTheirHistory()
        {
            var dir = Path.Combine(Path.GetTempPath(), "ct" + Guid.NewGuid().ToString("N"));
            // Binding to port 0 lets the system pick a free port; the listener is stopped at once
            // so the server can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            using var server = new Server(Path.Combine(dir, "server"), port);
            server.Store.Put("Account", "user", new Newtonsoft.Json.Linq.JObject { ["Id"] = "user", ["Password"] = "pw" });
            server.Start();
            using var service = new WebService(true, false, "Test", "", default(GalleVio.MachineMajorType), false);
            service.InitIgnoreException("user", "pw", server.Url);
            App.Initialize(Path.Combine(dir, "app"), "Test", Path.Combine(dir, "tmp"), service, null, dir, null, null, null);
            // Day 15 exists in every month, so stepping back one month always gives a valid date
            // inside the previous month.
            var lastMonth = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 15, 0, 0, 0, DateTimeKind.Utc).AddMonths(-1);
            // The works are keyed by machine plus parts number; the mc2 work should drop out
            // through the machine filter.
            foreach (var (mc, parts, ct) in new[] { ("mc1", "P1", 45.0), ("mc1", "P2", 10.0), ("mc2", "P1", 30.0) })
                server.Store.Put(nameof(CycleTimeAnalysisInfo), mc + parts, Newtonsoft.Json.Linq.JObject.FromObject(
                    new CycleTimeAnalysisInfo { McId = mc, PartsNum = parts, ProcessName = "OP10", MainPrgName = "O1", CycleTime = ct, ProcessTimeMid = ct }));
            // Only P1 with main program O1 matches a work; the O2 row differs in main program, and
            // P2 has no history at all.
            foreach (var (parts, prg, ct) in new[] { ("P1", "O1", 50.0), ("P1", "O2", 20.0) })
                server.Store.Put(nameof(CycleTimeAnalysisHistoryData), parts + prg, Newtonsoft.Json.Linq.JObject.FromObject(
                    new CycleTimeAnalysisHistoryData { McId = "mc1", PartsNum = parts, ProcessName = "OP10", MainPrgName = prg, CycleTime = ct, ProcessTimeMid = ct, AggregateMonth = lastMonth }));
            var config = new CycleTimeAnalysisConfig();
            var seq = new CycleTimeAnalysisSearchSeq(config, () => new List<MachineInfo>());
            seq.SearchCondition.McIdFilterEnabled = true;
            seq.SearchCondition.SelectedMcIdList = new List<string> { "mc1" };

            seq.Search();

            Assert.True(config.SearchComp);
            var rows = seq.Result.OrderBy(x => x.PartsNum).ToList();
            Assert.Equal(new[] { "P1", "P2" }, rows.Select(x => x.PartsNum));
            // The 50 comes from the P1/O1 history row; the O2 row with 20 is not taken.
            Assert.Equal(50, rows[0].CycleTimeOneMonthLater);
            // The ratio is the current cycle time over the history value in percent: 45 / 50 × 100
            // = 90.
            Assert.Equal(90, rows[0].CycleTimeOneMonthLaterRatio.Value, 6);
            // No history was stored six months back, so this comparison stays null.
            Assert.Null(rows[0].CycleTimeSixMonthLater);
            Assert.Null(rows[1].CycleTimeOneMonthLater);
            Directory.Delete(dir, true);
        }
    }
}
