using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using GalleVio.AzureDb;
using GalleVio.LoadViews;
using GalleVioServer;
using Newtonsoft.Json.Linq;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.CutResults;
using Ralvero.VALVARIO.KMLib.CutResults.CutPaths;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.ShareConfigs;
using Ralvero.VALVARIO.KMLib.Work;
using Xunit;

namespace Ralvero.Tests.Core
{
    public class CutResultTests : IDisposable
    {
        static readonly DateTime T0 = new DateTime(2024, 1, 1, 8, 0, 0);
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "cr" + Guid.NewGuid().ToString("N"));

        public CutResultTests() { Directory.CreateDirectory(_dir); }

        public void Dispose() => Directory.Delete(_dir, true);

        // Six trend dates (250 ms apart) but five X samples; tool 7 for the first 500 ms, one contour cut
        // over the same time.
        static CutResult Result()
        {
            var path = new PathResult { BeginDate = T0, EndDate = T0.AddMilliseconds(1250) };
            path.Trends[CutResultTrendType.TMachineX_D].AddRange(new float[] { 0, 1, 2, 3, 4 });
            path.Trends[CutResultTrendType.TMachine4_D].AddRange(new float[] { 0.4f, 29.6f, 45, 45, 45 });
            path.Trends[CutResultTrendType.FeedRate].AddRange(new float[] { 100, 200 });
            path.Trends[CutResultTrendType.ToolLengthOffset].AddRange(new float[] { 50, 50, 50, 0, 0 });
            path.ToolSpans.Add(new ToolSpan { ToolNo = 7, BeginDate = T0, EndDate = T0.AddMilliseconds(500) });
            var result = new CutResult { BeginDate = T0, EndDate = path.EndDate };
            result.PathResults[0] = path;
            var opes = new Operations();
            opes.AddPath(0);
            opes.PathItems[0][T0.Date] = new List<Operation> { new Operation { BeginDate = T0, EndDate = T0.AddMilliseconds(500), Type = OperationType.RouterContour } };
            typeof(CutResult).GetProperty("GetOpes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(result, opes);
            return result;
        }

        // The time series takes as many samples as the coordinate's X series holds: shorter series read as 0, each
        // sample gets the operation and tool of its time (none: no data, invalid tool), and without a target
        // axis there is no Z correction. The animation finds the first sample at or after a time of day and the
        // whole angles there (0 past the end).
        [Fact]
        public void TheTimeSeriesFollowsTheXSamples()
        {
            var ts = CutPathTimeSeries.CreateValuesFromResult(Result(), 0, new CutPathGraphConfig { Coordinate = McAxisCoordinate.TOffsetMachine });

            Assert.Equal(5, ts.Count);
            Assert.Equal(new float[] { 100, 200, 0, 0, 0 }, ts.FeedRates);
            Assert.Equal(new[] { 7, 7, 7, -1, -1 }, ts.ToolNos);
            Assert.Equal(Enumerable.Repeat(OperationType.RouterContour, 3).Concat(Enumerable.Repeat(OperationType.Nodata, 2)), ts.OperationTypes);
            Assert.Equal(new double[] { 50, 50, 50, 0, 0 }, ts.CalcToolLength);
            Assert.All(ts.AxisZ_AddValues, x => Assert.Equal(0f, x));

            Assert.Equal(2, ts.GetIndex(T0.AddMilliseconds(260)));
            Assert.Equal(-1, ts.GetIndex(T0.AddSeconds(2)));
            Assert.Equal(new AngleAxisValue(30, 0, 0), ts.GetAngle(1));
            Assert.Equal(new AngleAxisValue(0, 0, 0), ts.GetAngle(9));
        }

        // The cut path settings are written and read back under the same names; an empty file gives the defaults
        // (threshold 50 %, contour and area loop shown).
        [Fact]
        public void CutPathGraphConfigReadsBackWhatItWrote()
        {
            var path = Path.Combine(_dir, "cutpath.ini");
            var config = new CutPathGraphConfig();
            Assert.True(config.Read(path));
            Assert.Equal((McAxisCoordinate.TOffsetMachine, 50, 100, 10, true), (config.Coordinate, config.DifThresholdPer, config.AnimSpeedPer, config.AnimRangeSec, config.Parts3DModelDisplayEnable));
            Assert.Equal(new[] { OperationType.RouterContour, OperationType.RouterAreaLoop }.OrderBy(x => x), config.Items.Where(x => x.Value.Visible).Select(x => x.Key).OrderBy(x => x));

            config.Coordinate = McAxisCoordinate.Machine;
            config.DifThresholdPer = 25;
            config.Items[OperationType.RouterContour].Visible = false;
            config.Items[OperationType.RouterContour].Color = Color.FromArgb(255, 10, 20, 30);
            config.AxisDirection = MachineAxisDirection.Vertical;
            config.AddValueInfo.TargetAxis = "W";
            config.AddValueInfo.ValueIsPlus = false;
            Assert.True(config.Write(path));

            var read = new CutPathGraphConfig();
            Assert.True(read.Read(path));
            Assert.Equal((McAxisCoordinate.Machine, 25, MachineAxisDirection.Vertical, "W", false),
                (read.Coordinate, read.DifThresholdPer, read.AxisDirection, read.AddValueInfo.TargetAxis, read.AddValueInfo.ValueIsPlus));
            Assert.False(read.Items[OperationType.RouterContour].Visible);
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), read.Items[OperationType.RouterContour].Color.ToArgb());
        }

        // Validation: a threshold off the 5 % steps and speeds/ranges out of bounds are corrected, the origin is
        // never shown in machine coordinates, and a rescue result can't use tool-offset coordinates.
        [Fact]
        public void CutPathGraphConfigValidation()
        {
            var config = new CutPathGraphConfig { DifThresholdPer = 0, AnimSpeedPer = 20000, AnimRangeSec = 0, Coordinate = McAxisCoordinate.Machine, CoordinateOriginDisplayEnable = true };
            config.Validate();
            Assert.Equal((5, 10000, 1, false), (config.DifThresholdPer, config.AnimSpeedPer, config.AnimRangeSec, config.CoordinateOriginDisplayEnable));

            var rescue = Result();
            rescue.PathResults[0].LoadMeasValueType = LoadMeasValueType.Rescue;
            var tool = new CutPathGraphConfig { Coordinate = McAxisCoordinate.TOffsetMachine, DifThresholdPer = 50, CoordinateOriginDisplayEnable = true };
            tool.Validate(rescue);
            Assert.NotEqual(McAxisCoordinate.TOffsetMachine, tool.Coordinate);
            tool.Coordinate = McAxisCoordinate.TOffsetMachine;
            tool.Validate(Result());
            Assert.Equal(McAxisCoordinate.TOffsetMachine, tool.Coordinate);
            Assert.True(tool.CoordinateOriginDisplayEnable);
        }

        // The high-sampling graph keeps the colour and a non-default scale of each high-sampling trend (a default
        // scale is dropped, a later setting replaces an earlier one) and the shown keys of all trends, and reads
        // them back from its file.
        [Fact]
        public void HighSamplingGraphConfigKeepsColoursScalesAndShownTrends()
        {
            var axis0 = CutResultTrendInfo.CreateForHighSampling("axis0", 0);
            var axis1 = CutResultTrendInfo.CreateForHighSampling("axis1", 1);
            var feed = new CutResultTrendInfo(CutResultTrendType.FeedRate);
            var config = new HighSamplingGraphConfig();
            config.Set(new List<CutResultGraphDisplayItem>
            {
                new CutResultGraphDisplayItem { TrendInfo = axis0, Color = Color.Red, Min = -5, Max = 5, Visible = true },
                new CutResultGraphDisplayItem { TrendInfo = axis1, Color = Color.Blue, IsAutoScale = true, Min = 0, Max = 1, Visible = true },
                new CutResultGraphDisplayItem { TrendInfo = feed, Visible = true },
            });
            config.Set(new List<CutResultGraphDisplayItem>
            {
                new CutResultGraphDisplayItem { TrendInfo = axis0, Color = Color.Red, Min = -9, Max = 9, Visible = false },
            });
            var path = Path.Combine(_dir, "hs.ini");
            Assert.True(config.Write(path));

            var read = new HighSamplingGraphConfig();
            Assert.True(read.Read(path));
            Assert.Equal(Color.Red.ToArgb(), read.GetColor(axis0).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), read.GetColor(axis1).ToArgb());
            Assert.Equal(Color.Empty, read.GetColor(feed));
            Assert.Equal(new[] { ("axis0", -9.0, 9.0) }, read.Scales.Select(x => (x.Name, x.Minimum, x.Maximum)));
            Assert.Equal(new[] { axis1.Key, feed.Key }, read.VisibleKeys);
        }

        // The search of a machine's starts runs over whole days, an end before the begin shrinking to the begin
        // day; the condition is complete only with a process of the selected machine chosen.
        [Fact]
        public void SearchConfigSearchesWholeDaysOfTheSelectedMachine()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            using (var server = new Server(Path.Combine(_dir, "server"), port))
            using (var service = new WebService(true, false, "Test", "", default(GalleVio.MachineMajorType), false))
            {
                server.Store.Put("Account", "user", new JObject { ["Id"] = "user", ["Password"] = "pw" });
                server.Start();
                service.InitIgnoreException("user", "pw", server.Url);
                void Start(string id, string mcId, DateTime date) => server.Store.Put(nameof(ProcessStart), id, new JObject { ["McId"] = mcId, ["BeginDate"] = date });
                Start("a", "mc1", new DateTime(2024, 3, 2, 10, 0, 0));
                Start("b", "mc1", new DateTime(2024, 2, 20));
                Start("c", "mc2", new DateTime(2024, 3, 2, 10, 0, 0));

                var config = new CutResultSearchConfig
                {
                    SelectedMachine = new MachineInfo { McId = "mc1" },
                    BeginDate = new DateTime(2024, 3, 1, 14, 30, 0),
                    EndDate = new DateTime(2024, 3, 3, 9, 0, 0),
                };
                config.Validate();
                Assert.Equal((new DateTime(2024, 3, 1), new DateTime(2024, 3, 3)), (config.BeginDate, config.EndDate));
                var found = service.SearchDwhProcessStart(config.CreateSearchStartCondition(), 100, 0);
                Assert.Equal(1, found.Count);
                Assert.Equal("mc1", found.ResultList.Single().McId);

                config.EndDate = new DateTime(2024, 2, 1);
                config.Validate();
                Assert.Equal(config.BeginDate, config.EndDate);
            }
        }

        [Fact]
        public void SearchConfigIsCompleteOnlyWithAProcessOfTheSelectedMachine()
        {
            var config = new CutResultSearchConfig { SelectedMachine = new MachineInfo { McId = "mc1" } };
            Assert.False(config.CheckIsComplete());
            config.LastSelectedProcess = new ProcessStart { McId = "mc2" };
            Assert.False(config.CheckIsComplete());
            config.LastSelectedProcess = new ProcessStart { McId = "mc1" };
            Assert.True(config.CheckIsComplete());
            config.BeginDate = default;
            Assert.False(config.CheckIsComplete());
        }

        // Each axis's load meter belongs to its axis.
        [Fact]
        public void LoadMetersBelongToTheirAxes()
        {
            Assert.Equal(new[] { McAxisType.X, McAxisType.Y, McAxisType.Z, McAxisType.B, McAxisType.A, McAxisType.C },
                new[] { CutResultTrendType.LoadMeterX, CutResultTrendType.LoadMeterY, CutResultTrendType.LoadMeterZ, CutResultTrendType.LoadMeterB, CutResultTrendType.LoadMeterA, CutResultTrendType.LoadMeterC }.Select(x => x.McAxisType()).ToArray());
        }
    }
}
