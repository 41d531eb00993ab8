using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using GalleVio.LoadViews;
using GalleVio.SqlServerModel;
using Newtonsoft.Json.Linq;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMV;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.VALVARIO.KMV.Controls.Configs;
using Ralvero.VALVARIO.KMV.DataSources;
using Ralvero.VALVARIO.KMV.HistoryDataSearches;
using Steema.TeeChart.Styles;
using Xunit;

namespace Ralvero.Tests.KMV
{
    /// <summary>The viewer's screens and sequences that run without a user, in the started viewer.</summary>
    [Collection("Viewer")]
    public class ViewerScreenTests
    {
        readonly ViewerFixture _viewer;
        public ViewerScreenTests(ViewerFixture viewer) { _viewer = viewer; }

        static readonly DateTime Day1 = new DateTime(2026, 4, 6);

        static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);

        static LoadResult Result(string mcId, LoadGraphType graph, LoadAggregateType aggregate) => new LoadResult
        {
            Config = { TargetMc = new MachineInfo { McId = mcId, Name = mcId }, GraphType = graph, AggregateType = aggregate, BeginDate = Day1, EndDate = Day1.AddDays(1) },
        };

        // The load graph of a load result: the server's statistics of the machine and days, a bar of maxima and one of
        // averages over one point a day.
        [Fact]
        public void TheLoadViewDrawsTheMaximaAndAveragesOfTheDays()
        {
            _viewer.Server.Store.Put("LoadView", "lv", JObject.FromObject(new
            {
                McId = "mc-load", AggType = LoadAggregateType.TimeByDay, StartDate = Day1, EndDate = Day1.AddDays(1), MeasValueType = LoadMeasValueType.WelderCurrent,
                Values = new Dictionary<int, List<Stat>>
                {
                    [0] = new List<Stat>
                    {
                        new Stat { OperationType = OperationType.Cut, BeginDate = Day1, Max = 80, Ave = 30, MainPrgName = "O1", ToolNo = 1 },
                        new Stat { OperationType = OperationType.Cut, BeginDate = Day1.AddDays(1), Max = 60, Ave = 20, MainPrgName = "O1", ToolNo = 1 },
                    },
                },
            }));
            using var view = LoadResultFormSeq.CreateView(LoadGraphType.Load);
            view.Result = Result("mc-load", LoadGraphType.Load, LoadAggregateType.TimeByDay);

            view.Draw();

            var series = Field<TChartEx>(view, "graph").Series.Cast<Series>().ToList();
            Assert.IsType<LoadView>(view);
            Assert.Equal(3, series.Count);
            Assert.Equal(new[] { 80.0, 60.0 }, series[1].YValues.Values.Take(series[1].Count));
            Assert.Equal(new[] { 30.0, 20.0 }, series[2].YValues.Values.Take(series[2].Count));
            Assert.Equal(2, series[0].Labels.Count);
        }

        // The operation graph of a load result: the operation files of the days (written by the core's writer, kept on
        // the server) read back into hourly spans, the time without records power-off; a bar a span in minutes (the runs
        // at 8:00 and 10:00 are the 10th and 13th) and the Pareto line up to 100 %.
        [Fact]
        public void TheOperationViewDrawsTheSpansOfTheOperationFile()
        {
            using (var file = new OperationFile())
            {
                file.Write(new Operation { Type = OperationType.Cutting, BeginDate = Day1.AddHours(8), EndDate = Day1.AddHours(9), CutBeginDate = Day1.AddHours(8), MainPrgName = "O1000" }, 0, false, "mc-ope");
                file.Write(new Operation { Type = OperationType.Cutting, BeginDate = Day1.AddHours(10), EndDate = Day1.AddHours(10.5), CutBeginDate = Day1.AddHours(10), MainPrgName = "O2000" }, 0, false, "mc-ope");
            }
            var remote = RemoteFiles.Operation("mc-ope", Day1);
            _viewer.Server.Store.Put("File", remote, JObject.FromObject(new { Path = remote, LastWriteDate = DateTime.Now, Data = File.ReadAllBytes(OperationFile.CuttingFilePath(Day1)) }));
            using var view = LoadResultFormSeq.CreateView(LoadGraphType.Today);
            view.Result = Result("mc-ope", LoadGraphType.Today, LoadAggregateType.Day);
            view.Result.Config.OperationType = OperationType.Cutting;

            view.Draw();

            var series = Field<TChartEx>(view, "graph").Series.Cast<Series>().ToList();
            Assert.IsType<OperationView>(view);
            var bars = series[1].YValues.Values.Take(series[0].Count).ToList();
            Assert.Equal(3, series.Count);
            Assert.Equal(2 * 24 * 60.0, bars.Sum(), 6);
            Assert.Equal(new[] { 60.0, 30.0 }, new[] { bars[9], bars[12] });
            Assert.Equal(100.0, series[2].YValues.Values.Last(), 6);
        }

        // The settings screen: the config's values go to the controls, and the controls' values back to the config.
        [Fact]
        public void TheAppConfigScreenTakesTheConfigAndGivesItBack()
        {
            var config = new Config();
            config.App.EnableAutoDisplaySoftKey = true;
            using var ctrl = new AppConfigCtrl { Config = config };
            var box = (BoolBox)ctrl.Controls.Find("bolKeybordAutoPop", true).Single();

            ctrl.Init();
            ctrl.ConfigToCtl();
            Assert.True(box.Value);

            box.Value = false;
            ctrl.CtlToConfig();
            Assert.False(config.App.EnableAutoDisplaySoftKey);
        }

        // The machine position screen: on first open the pin moves to the position the server holds for the machine.
        [Fact]
        public void TheMachinePositionScreenPutsThePinWhereTheServerHasIt()
        {
            _viewer.Server.Store.Put("PinState", "mc-pin", JObject.FromObject(new PinState { McId = "mc-pin", Latitude = 35.2, Longitude = 136.8 }));
            using var ctrl = new McPositionEditConfigCtrl { TargetMc = new MachineInfo { McId = "mc-pin", Name = "M" } };
            ctrl.CreateControl();

            ctrl.InitLazily();
            var map = Field<Ralvero.VALVARIO.KMLib.Controls.McMapView>(ctrl, "map");
            var until = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < until && !map.HasTargetMc) Application.DoEvents();

            Assert.Equal("mc-pin", map.TargetMc.McId);
            Assert.Equal((35.2, 136.8), (map.Map.Markers.Single().Latitude, map.Map.Markers.Single().Longitude));
        }

        // An EnOcean sensor's position is kept by its id; deleting it stores an empty position (not a removal), and the
        // sensor counts as a target by its device id.
        [Fact]
        public void AnEnOceanSensorsDeletedPositionIsStoredEmpty()
        {
            var sensor = new EnOceanSensorInfo { Id = "sensor-1", DeviceId = "dev-1", McId = "mc-1", Name = "S" };
            new EnOceanSensorPositionEditSeq(sensor).Register(new LatLng { Lat = 35.1, Lng = 136.9 });

            var seq = new EnOceanSensorPositionEditSeq(sensor);
            seq.Reset();
            Assert.Equal((35.1, 136.9), (seq.LatLng.Lat, seq.LatLng.Lng));
            Assert.True(seq.HasTarget);

            seq.Delete();
            seq.Reset();
            Assert.False(seq.LatLng.IsValid);
            Assert.NotNull(_viewer.Server.Store.Get("SensorLocation", "sensor-1"));
            Assert.False(new EnOceanSensorPositionEditSeq(new EnOceanSensorInfo { Id = "sensor-1" }).HasTarget);
        }

        // A photo the service does not have is an error; one whose file name leads out of the photo folder is refused
        // before it is written.
        [Fact]
        public void AMissingPhotoIsAnErrorAndAnEscapingNameIsRefused()
        {
            var row = new PhotoColumns { McId = "mc-photo", PhotoId = "p1" };
            Assert.ThrowsAny<Exception>(() => HistoryDataPhotoSeq.ShowPhoto(false, row));

            _viewer.Server.Store.Put("PhotoFile", "p1", JObject.FromObject(new { McId = "mc-photo", PhotoId = "p1", IsDriveRecorder = false, FileName = "../escaped.jpg", Bytes = new byte[] { 1 } }));
            Assert.Throws<IOException>(() => HistoryDataPhotoSeq.ShowPhoto(false, row));
            Assert.False(File.Exists(Path.Combine(App.TempDir, "escaped.jpg")));
        }

        // The file association tool missing from the exe folder is logged as the last error, not thrown.
        [Fact]
        public void AMissingFileAssociationToolIsLogged()
        {
            Ralvero.Common.Data.Err.Common.SetErr("");

            FileAssocinationSeq.Start();

            Assert.NotEqual("", App.LastErrMsg);
        }
    }
}
