using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalleVio.Repository;
using Ralvero.Common.Data.EPPlus;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.WorkerDataLinkages;
using Ralvero.VALVARIO.ViewerPluginBase.FuncArgses;
using Ralvero.VALVARIO.WorkerLinkagePlugin;
using Ralvero.Tests.KMV;
using Xunit;

namespace Ralvero.Tests.Plugins
{
    [Collection("Viewer")]
    public class WorkerLinkageTests
    {
        private static readonly DateTime Day = new DateTime(2026, 7, 6);
        private static readonly LinkAreaInfo Cell = new LinkAreaInfo { AreaId = WorkerLinkageAreaIdType.Data1, Name = "Cell", WorkType = AreaWorkType.InsideWork };
        private readonly ViewerFixture _viewer;

        public WorkerLinkageTests(ViewerFixture viewer) => _viewer = viewer;

        /// <summary>
        /// The viewer's hooks: a day whose operation file holds a worker's link data (present 9:00-12:00 in the machine's
        /// cell) opens the data window with 3 present and 21 absent hours, and is reported as having link data.
        /// </summary>
        [Fact]
        public void ShowWorkerLinkDataOpensTheDaysPresence()
        {
            EnOceanSensorDataTests.PutDayFile(_viewer, "WL1", Day, file =>
            {
                Assert.True(file.Write(new Operation(OperationType._1_Process, Day.AddHours(8), Day.AddHours(16)), 0, false, "WL1", true));
                Assert.True(file.WriteLinkAreaInfo(Day, new List<ILinkAreaInfo> { Cell }, true));
                Assert.True(file.WriteWorkerLinkageInfo(new LinkageInfo(Cell.AreaId, WorkerStateType.Exists, "", Day.AddHours(9), Day.AddHours(12)), true));
            });
            var plugin = new ViewerPlugin();

            plugin.ShowWorkerLinkData(new ShowWorkerLinkDataCondition { SearchMcs = new List<MachineInfo> { new MachineInfo { McId = "WL1" } }, StartDate = Day, EndDate = Day });

            var form = Application.OpenForms.OfType<DataViewerForm>().Single();
            Assert.Equal((3.0, 21.0), (form.Seq.WorkerRateData[Day].ExistHour, form.Seq.WorkerRateData[Day].NonExistHour));
            Assert.True(plugin.GetWorkerLinkDataEnable(form.Seq.OperationList["WL1"], Day));
            Assert.False(plugin.GetWorkerLinkDataEnable(form.Seq.OperationList["WL1"], Day.AddDays(1)));
            form.Close();
        }

        private static Operation Op(OperationType type, int fromMin, int toMin) => new Operation(type, Day.AddMinutes(fromMin), Day.AddMinutes(toMin));

        private static ManInfo Man(string mcId, int fromMin, int toMin) =>
            new ManInfo { McId = mcId, McName = mcId, StateType = WorkerStateType.Exists, LinkAreaInfo = Cell, BeginDate = Day.AddMinutes(fromMin), EndDate = Day.AddMinutes(toMin) };

        /// <summary>
        /// M1 processes 0-10 min and stops 10-20, M2 stops 0-20; the worker is in M1's cell 5-15 and in M2's 15-20.
        /// Each 5-minute slice is classed by its machine's state and where the worker is.
        /// </summary>
        private static ManMachineAllResult TwoMachinesOneWorker()
        {
            var units = new Dictionary<string, WorkUnit>
            {
                ["M1"] = new WorkUnit(new[] { Op(OperationType._1_Process, 0, 10), Op(OperationType._5_Stop, 10, 20) }),
                ["M2"] = new WorkUnit(new[] { Op(OperationType._5_Stop, 0, 20) }),
            };
            var work = new MultiWork(units, new List<ManInfo> { Man("M1", 5, 15), Man("M2", 15, 20) });
            return new ManMachineAllResult
            {
                Config = new ManMachineConfig { StartDate = Day, EndDate = Day.AddMinutes(20), ClosingTimeSpan = TimeSpan.FromMinutes(20) },
                Mcs = new Dictionary<string, MachineInfo> { ["M1"] = new MachineInfo { McId = "M1", Name = "Lathe" }, ["M2"] = new MachineInfo { McId = "M2", Name = "Mill" } },
                MultiWorks = new List<MultiWork> { work },
                MedianResult = work.Result,
            };
        }

        private static string Types(ManMachineResult result) =>
            string.Join(",", result.Detail.Select(x => $"{x.ManMachineType}{x.Duration.TotalMinutes}").OrderBy(x => x, StringComparer.Ordinal));

        [Fact]
        public void ManMachineSlicesAreClassedByMachineStateAndWorkerPlace()
        {
            var result = TwoMachinesOneWorker();

            Assert.Equal("Process_InsideWork5,Process_Unknown5,Stop_InsideWork5,Stop_MultiWork5", Types(result.MedianResult["M1"]));
            // M2's multi-machine stops differ by whether M1 was processing (5-10) or not (10-15).
            Assert.Equal("Stop_InsideWork5,Stop_MultiWork5,Stop_MultiWork5,Stop_Unknown5", Types(result.MedianResult["M2"]));
            Assert.Equal(2, result.MedianResult["M2"].Simple.Count(x => x.ManMachineType == ManMachineType.Stop_MultiWork));
        }

        /// <summary>
        /// The chart lays the worker's tasks one after another over both machines; a multi-machine stop sits under the tended
        /// machine's task; processing fills the rest around them, and unexplained stops follow it.
        /// </summary>
        [Fact]
        public void GraphLaysOutWorkerTasksMultiWorkAndProcessing()
        {
            var graph = TwoMachinesOneWorker().CreateGraphData(true).ToDictionary(x => x.McId);

            string Spans(IEnumerable<ManMachineGraphItem> items) => string.Join(" ", items.SelectMany(x => x.Items).Select(x => $"{x.Start.TotalMinutes}-{x.End.TotalMinutes}"));
            Assert.Equal("0-5 5-10", Spans(graph["M1"].Man));
            Assert.Equal("10-15", Spans(graph["M2"].Man));
            Assert.Equal("10-15", Spans(graph["M1"].Multi));
            Assert.Equal("5-10 15-20", Spans(graph["M1"].Process));
            Assert.Equal("", Spans(graph["M2"].Process));
            Assert.Equal("10-15", Spans(graph["M2"].Unknown));
        }

        [Fact]
        public void ExcelWritesConfigChartAndDataSheets()
        {
            var path = Path.Combine(_viewer.Dir, "manmachine.xlsx");
            using (var chart = new Bitmap(300, 200))
            using (var legend = new Bitmap(200, 100))
            {
                // libgdiplus gives a new bitmap 0 dpi (Windows 96), on which EPPlus never finishes sizing a picture.
                chart.SetResolution(96, 96);
                legend.SetResolution(96, 96);
                TwoMachinesOneWorker().WriteToExcel(path, chart, legend);
            }

            ExcelEPPlus.Read(path, book =>
            {
                Assert.Equal(new[] { "Config", "Chart", "Data" }, book.Worksheets.Select(x => x.Name));
                Assert.Equal(1200, book.Worksheets["Config"].Cells[3, 2].GetValue<double>());
                Assert.Equal(2, book.Worksheets["Chart"].Drawings.Count);
                var data = book.Worksheets["Data"];
                // Per machine: three period rows, work begin and end, elapsed time (overall, then per multi work), one row a slice type.
                Assert.Equal(new[] { "Lathe", "00:20:00", "00:20:00" }, new[] { 1, 3, 4 }.Select(c => data.Cells[6, c].Text));
                Assert.Equal("Mill", data.Cells[16, 1].Text);
            });
        }
    }
}
