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
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMV;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.VALVARIO.KMV.Controls.Configs;
using Ralvero.VALVARIO.KMV.DataSources;
using Ralvero.VALVARIO.KMV.HistoryDataSearches;
using Ralvero.VALVARIO.KMV.LoadResultForms;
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

        static T Field<T>(object owner, string name)
        {
            for (var t = owner.GetType(); ; t = t.BaseType)
                if (t.GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance) is { } f) return (T)f.GetValue(owner);
        }

        void PutFile(string remote, string local) =>
            _viewer.Server.Store.Put("File", remote, JObject.FromObject(new { Path = remote, LastWriteDate = DateTime.Now, Data = File.ReadAllBytes(local) }));

        void PutMachines(params string[] mcIds)
        {
            foreach (var id in mcIds)
                _viewer.Server.Store.Put("MachineInfo", id, new JObject { ["McId"] = id, ["Name"] = id, ["Enabled"] = true, ["MajorType"] = "Machine" });
        }

        static Operation Run(DateTime begin, double minutes, string prg) =>
            new Operation { Type = OperationType.Cutting, BeginDate = begin, EndDate = begin.AddMinutes(minutes), CutBeginDate = begin, MainPrgName = prg };

        /// <summary>The machine's operation file of the day of the runs, as the logger writes it, kept on the server.</summary>
        void PutOperations(string mcId, params Operation[] runs)
        {
            var local = OperationFile.CuttingFilePath(runs[0].BeginDate);
            if (File.Exists(local)) File.Delete(local);
            using (var file = new OperationFile()) foreach (var run in runs) Assert.True(file.Write(run, 0, false, mcId));
            PutFile(RemoteFiles.Operation(mcId, runs[0].BeginDate), local);
        }

        static LoadResult Result(string mcId, LoadGraphType graph, LoadAggregateType aggregate) => new LoadResult
        {
            Config = { TargetMc = new MachineInfo { McId = mcId, Name = mcId }, GraphType = graph, AggregateType = aggregate, BeginDate = Day1, EndDate = Day1.AddDays(1) },
        };

        /// <summary>The load result screen of the menu item, drawn for each machine in turn (the series of the view of type).</summary>
        static List<List<Series>> DrawEach<TView>(LoadResultForm form, params string[] mcIds)
        {
            var mcs = Field<ComboBox>(form, "cboMc");
            Field<DateTimePicker>(form, "dtpBegin").Value = Field<DateTimePicker>(form, "dtpEnd").Value = Day1;
            var view = Field<List<LoadViewBase>>(form, "views").OfType<TView>().Cast<LoadViewBase>().Last();
            return mcIds.Select(id =>
            {
                mcs.SelectedItem = mcs.Items.Cast<MachineInfo>().Single(x => x.McId == id);
                return Field<TChartEx>(view, "graph").Series.Cast<Series>().ToList();
            }).ToList();
        }

        // The operating-status detail as its menu item opens it, its load tab: the server's statistics of the machine and days, a
        // bar of maxima and one of averages; a machine without statistics draws none.
        [Fact]
        public void TheLoadViewDrawsTheMaximaAndAveragesOfTheDays()
        {
            PutMachines("mc-load", "mc-nostat");
            LoadResultFormSeq.Show(new List<LoadGraphType> { LoadGraphType.StopReason, LoadGraphType.MachineToolNames, LoadGraphType.Load });
            using var form = Program.MainForm.MdiChildren.OfType<LoadResultForm>().Last();
            _viewer.Server.Store.Put("LoadView", "lv", JObject.FromObject(new
            {
                McId = "mc-load", AggType = form.Result.Config.AggregateType, StartDate = Day1, EndDate = Day1, MeasValueType = LoadMeasValueType.WelderCurrent,
                Values = new Dictionary<int, List<Stat>>
                {
                    [0] = new List<Stat>
                    {
                        new Stat { OperationType = OperationType.Cut, BeginDate = Day1, Max = 80, Ave = 30, MainPrgName = "O1", ToolNo = 1 },
                        new Stat { OperationType = OperationType.Cut, BeginDate = Day1.AddDays(1), Max = 60, Ave = 20, MainPrgName = "O1", ToolNo = 1 },
                    },
                },
            }));

            var drawn = DrawEach<LoadView>(form, "mc-load", "mc-nostat");

            Assert.Equal(3, drawn[0].Count);
            Assert.Equal(new[] { 80.0, 60.0 }, drawn[0][1].YValues.Values);
            Assert.Equal(new[] { 30.0, 20.0 }, drawn[0][2].YValues.Values);
            Assert.Equal(2, drawn[0][0].Labels.Count);
            Assert.DoesNotContain(drawn[1], x => x is Bar);
        }

        // The load tab drawn for a machine without statistics after one with has nothing to export: its Excel output stops
        // with a message and writes no figures of the machine before.
        [Fact]
        public void TheLoadViewExportsNothingForAMachineWithoutStatistics()
        {
            PutMachines("mc-load2", "mc-nostat2");
            LoadResultFormSeq.Show(new List<LoadGraphType> { LoadGraphType.StopReason, LoadGraphType.MachineToolNames, LoadGraphType.Load });
            using var form = Program.MainForm.MdiChildren.OfType<LoadResultForm>().Last();
            _viewer.Server.Store.Put("LoadView", "lv2", JObject.FromObject(new
            {
                McId = "mc-load2", AggType = form.Result.Config.AggregateType, StartDate = Day1, EndDate = Day1, MeasValueType = LoadMeasValueType.WelderCurrent,
                Values = new Dictionary<int, List<Stat>> { [0] = new List<Stat> { new Stat { OperationType = OperationType.Cut, BeginDate = Day1, Max = 80, Ave = 30, MainPrgName = "O1", ToolNo = 1 } } },
            }));
            DrawEach<LoadView>(form, "mc-load2", "mc-nostat2");
            var view = Field<List<LoadViewBase>>(form, "views").OfType<LoadView>().Last();
            var path = Path.Combine(App.TempDir, "load.xlsx");
            File.Delete(path);
            using var box = ViewerFixture.AnswerMsgBox(MsgBoxButtons.OK);

            Assert.False(view.ResultOutput(path));
            Assert.False(File.Exists(path));
        }

        // The operation rate as its menu item opens it (OperationRateForm): a bar a day of each operation type from the machine's
        // operation file, the sum of the day's runs of the type, and the day's operation rate; its Excel table the same.
        [Fact]
        public void TheOperationRateShowsTheDayOfEachMachine()
        {
            PutMachines("mc-rate1", "mc-rate2");
            PutOperations("mc-rate1", Run(Day1.AddHours(8), 720, "O1000"));
            PutOperations("mc-rate2", Run(Day1.AddHours(7), 300, "O1000"), Run(Day1.AddHours(13), 60, "O1000"));
            Program.AddChildForm(new OperationRateForm());
            using var form = Program.MainForm.MdiChildren.OfType<OperationRateForm>().Last();

            var drawn = DrawEach<OperationAggeregateView>(form, "mc-rate1", "mc-rate2");

            Assert.Equal(new[] { (720.0, 50.0), (360.0, 25.0) },
                drawn.Select(x => (x.Single(y => Equals(y.Tag, OperationType.Cutting)).YValues[0], x.OfType<Line>().First().YValues[0])));
            var view = Field<List<LoadViewBase>>(form, "views").OfType<OperationAggeregateView>().Last();
            var (titles, rows) = Field<OperationAggeregateViewSeq>(view, "<Seq>k__BackingField").CreateTable();
            Assert.Equal(new[] { 360.0, 25.0 }, new[] { rows[0].Value[titles.IndexOf(OperationType.Cutting.Name()) - 1], rows[0].Value[titles.Count - 3] });
        }

        // The operation graph of the operating-status detail: the operation files of the days (written by the core's writer, kept on
        // the server) read back into hourly spans, the time without records power-off; a bar a span in minutes (the runs
        // at 8:00 and 10:00 are the 10th and 13th) and the Pareto line up to 100 %.
        [Fact]
        public void TheOperationViewDrawsTheSpansOfTheOperationFile()
        {
            PutOperations("mc-ope", Run(Day1.AddHours(8), 60, "O1000"), Run(Day1.AddHours(10), 30, "O2000"));
            using var view = LoadResultFormSeq.CreateView(LoadGraphType.StopReason);
            view.Result = Result("mc-ope", LoadGraphType.StopReason, LoadAggregateType.Day);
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

        // The batch output of cut results from the process-end history (its menu item's window, the export's own dialog for
        // folder and interval): each found process's cut result, written by the core's writer (General and Data databases,
        // the spindle load trend gzipped) and kept on the server, is read back and exported to a workbook of its machine,
        // a row every interval with its time, operation and trend value.
        [Fact]
        public void ACutResultIsExportedToAWorkbookInTheFolder()
        {
            // The read goes through the viewer's file cache (without one the export fails into a modal error box).
            Assert.NotNull(App.Cache);
            var begin = Day1.AddHours(8);
            foreach (var (mcId, at) in new[] { ("mc-cut", begin), ("mc-cut2", begin.AddHours(1)) })
            {
                var result = new CutResult { BeginDate = at, EndDate = at.AddSeconds(1), MainPrgName = "O1000", PathCount = 1 };
                result.PathResults[0] = new PathResult { BeginDate = at, EndDate = at.AddSeconds(1) };
                var file = new PathResultFile(at, 0, MachineMajorType.Machine);
                file.DbOpen(file.DataFilePath, false);
                file.WriteGeneral(result);
                var trend = file.TrendFilePath(CutResultTrendType.Spmeter);
                file.TrendWriters[CutResultTrendType.Spmeter] = new BinaryWriter(File.Create(trend));
                foreach (var value in new float[] { 10, 20, 30, 40, 50 }) file.WriteTrend(CutResultTrendType.Spmeter, value);
                file.Close();
                BinGZip.Compress(trend, BinGZip.CompressPath(trend));
                PutFile(RemoteFiles.McProcess(mcId, at, 0, "Data", "db"), file.DataFilePath);
                PutFile(RemoteFiles.McProcess(mcId, at, 0, "General", "db"), Path.Combine(Path.GetDirectoryName(file.DataFilePath), "General.db"));
                PutFile(BinGZip.CompressPath(PathResultFile.TrendFilePath(CutResultTrendType.Spmeter, at, 0, mcId)), BinGZip.CompressPath(trend));
                PutOperations(mcId, Run(at, 1, "O1000"));
                _viewer.Server.Store.Put("ProcessEnd", mcId, new JObject { ["McId"] = mcId, ["StartDate"] = at });
            }
            _viewer.Server.Store.Put("MachineInfo", "mc-cut", new JObject { ["McId"] = "mc-cut", ["Name"] = "M1", ["Enabled"] = true });
            _viewer.Server.Store.Put("MachineInfo", "mc-cut2", new JObject { ["McId"] = "mc-cut2", ["Name"] = "M2", ["Enabled"] = true });
            var dir = Directory.CreateDirectory(Path.Combine(App.TempDir, "cutExport")).FullName;
            using var search = ViewerJobTests.Search(GalleVio.AzureDb.MessageType.ProcessEnd, Day1, Day1.AddDays(1));
            ViewerFixture.WhenShown<Ralvero.VALVARIO.KMV.Forms.BatchOutputCutResultForm>(form =>
            {
                (Field<TextBox>(form, "txtFolder").Text, Field<NumericUpDown>(form, "numInterval").Value) = (dir, 0.5m);
                form.AcceptButton.PerformClick();
            });

            Field<ToolStripMenuItem>(search, "ProcessDataExportMenu").PerformClick();

            var xlsx = Directory.GetFiles(dir, "*.xlsx").OrderBy(x => x).ToList();
            Assert.Equal(new[] { "_mc_mc_M1_Path1.xlsx", "_mc_mc_M2_Path1.xlsx" }, xlsx.Select(x => x.Substring(x.IndexOf("_mc_"))));
            using var package = new OfficeOpenXml.ExcelPackage(new FileInfo(xlsx[0]));
            var sheet = package.Workbook.Worksheets.First();
            Assert.Equal(new object[] { 10.0, 30.0, 50.0, null }, Enumerable.Range(2, 4).Select(r => sheet.Cells[r, 3].Value is float f ? (object)(double)f : sheet.Cells[r, 3].Value));
            Assert.Equal((begin.AddSeconds(0.5).ToString("yyyy/MM/dd HH:mm:ss.fff"), OperationType.Cutting.ToString()), (sheet.Cells[3, 1].Value, sheet.Cells[3, 2].Value));
            foreach (var form in Application.OpenForms.OfType<MsgBox>().ToList()) form.Close();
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

        // A double-clicked row of the machine list opens the machine's pin screen: the pin moves to the position the server holds;
        // for a machine without one the screen's own check says so in a message, and the pin stays at 0,0.
        [Fact]
        public void TheMachineListOpensTheMachinesPinWhereTheServerHasIt()
        {
            _viewer.Server.Store.Put("MachineInfo", "mc-pin", new JObject { ["McId"] = "mc-pin", ["Name"] = "M", ["Enabled"] = true });
            _viewer.Server.Store.Put("MachineInfo", "mc-nopin", new JObject { ["McId"] = "mc-nopin", ["Name"] = "N", ["Enabled"] = true });
            _viewer.Server.Store.Put("PinState", "mc-pin", JObject.FromObject(new PinState { McId = "mc-pin", Latitude = 35.2, Longitude = 136.8 }));
            using var list = new Ralvero.VALVARIO.KMV.Forms.McInfoViewForm();
            list.Show();
            var dgv = Field<DataGridView>(list, "dgv");
            var pins = new List<(string, double, double, bool)>();
            var told = false;
            ViewerFixture.WhenShown<MsgBox>(box => { told = true; box.Close(); });
            foreach (var mcId in new[] { "mc-pin", "mc-nopin" })
            {
                var row = dgv.Rows.Cast<DataGridViewRow>().Single(x => ((MachineInfo)x.DataBoundItem).McId == mcId);
                ViewerFixture.WhenShown<Form>(form =>
                {
                    var map = Field<Ralvero.VALVARIO.KMLib.Controls.McMapView>(form.Controls.OfType<McPositionEditConfigCtrl>().Single(), "map");
                    var until = DateTime.Now.AddSeconds(10);
                    while (DateTime.Now < until && !map.HasTargetMc) Application.DoEvents();
                    pins.Add((map.TargetMc.McId, map.Map.Markers.Single().Latitude, map.Map.Markers.Single().Longitude, told));
                    form.Close();
                }, form => form.Controls.OfType<McPositionEditConfigCtrl>().Any());

                typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(dgv, new object[] { new DataGridViewCellEventArgs(0, row.Index) });
            }

            Assert.Equal(new[] { ("mc-pin", 35.2, 136.8, false), ("mc-nopin", 0.0, 0.0, true) }, pins);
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
