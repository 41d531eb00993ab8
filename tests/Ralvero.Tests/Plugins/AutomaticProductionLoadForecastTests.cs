using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using GalleVio.AutomaticProductionLoads;
using GalleVio.SqlServerModel;
using Newtonsoft.Json.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin;
using Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.AutoForecast;
using Ralvero.VALVARIO.AutomaticProductionLoadForecastPlugin.LoadDistribute;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.ProductionSchedules;
using Ralvero.Tests.KMV;
using Xunit;
using KmvProgram = Ralvero.VALVARIO.KMV.Program;

namespace Ralvero.Tests.Plugins
{
    [Collection("Viewer")]
    public class AutomaticProductionLoadForecastTests
    {
        private static readonly DateTime Jan = new DateTime(2026, 1, 1), Feb = Jan.AddMonths(1), Mar = Jan.AddMonths(2);
        private readonly ViewerFixture _viewer;

        public AutomaticProductionLoadForecastTests(ViewerFixture viewer) => _viewer = viewer;

        /// <summary>Machines p1 (17 h a day) and p2 (no capacity), each with the cycle-time record of P-1 OP10 (30 min), and the schedule p + "S".</summary>
        private LoadDistributeConfig PutSchedule(string p)
        {
            KmvProgram.Service.SetEditMcList(new List<MachineInfoKey>
            {
                new MachineInfoKey { McId = p + "1", Name = p + "1", ProcessCapacity = 17 },
                new MachineInfoKey { McId = p + "2", Name = p + "2" },
            });
            foreach (var mcId in new[] { p + "1", p + "2" })
            {
                var info = new CycleTimeAnalysisInfo { McId = mcId, PartsNum = "P-1", ProcessName = "OP10", PartsName = "Bracket", ProcessTimeMid = 30, CycleTime = 30 };
                _viewer.Server.Store.Put(nameof(CycleTimeAnalysisInfo), null, JObject.FromObject(info));
            }
            KmvProgram.Service.UpdateProductionScheduleCsvInfos(new List<ProductionScheduleCsvInfo> { new ProductionScheduleCsvInfo { Id = p + "S", CsvName = "plan.csv" } });
            return new LoadDistributeConfig { McIds = new List<string> { p + "1", p + "2" }, SpanStart = Jan, SpanEnd = Mar, ScheduleId = p + "S" };
        }

        private static ScheduleEditedData Edit(string mcId, DateTime month, int count) =>
            new ScheduleEditedData { McId = mcId, Date = month, Count = count, PartsNum = "P-1", ProcessName = "OP10", MainProgramName = "" };

        /// <summary>
        /// The search the viewer starts with a config: the window opens and searches the schedule; the planned work of the
        /// cycle-time records is laid out per month, and an edited count gives the load: 120 × 30 min = 60 h of 17 h × 0.85 × 20 days.
        /// </summary>
        [Fact]
        public void ShowAndSearchFindsTheScheduleAndAnEditGivesTheMonthsLoad()
        {
            var config = PutSchedule("LA");
            var seq = new LoadDistributeSeq();
            seq.Init();

            seq.ShowAndSearch(config);
            for (var sw = Stopwatch.StartNew(); !seq.DataSearched && sw.Elapsed.TotalSeconds < 10;) Application.DoEvents();

            Assert.True(seq.DataSearched);
            Assert.Equal("plan.csv", seq.CurrentScheduleName);
            Assert.Equal(new[] { Jan, Feb, Mar }, seq.CreateDisplayDateList());
            Assert.Equal("Bracket", seq.GetMonthlyData().PartsNumNameSet["P-1"]);
            seq.EditScheduleData(Edit("LA1", Feb, 120));
            var load = seq.GetLoadData();
            Assert.Equal(60 / (17 * 0.85 * 20) * 100, load["LA1"][Feb], 6);
            Assert.Equal(0, load["LA1"][Jan]);
            Assert.Equal(60, load["LA1"].GraphData.MonthRemainCycleTime[Feb]);
        }

        /// <summary>
        /// The menu item of the plug-in the viewer loaded: the schedule chosen in the search's dialog comes back from the server
        /// with its work keys and fills the load table: 160 of P-1/OP10 (30 min) in February = 80 h of 17 h × 0.85 × 20 days.
        /// </summary>
        [Fact]
        public void MenuItemSearchFillsTheLoadTableFromTheChosenSchedule()
        {
            PutSchedule("LD");
            var key = new ScheduleDataKey { PartsNum = "P-1", ProcessName = "OP10" };
            var data = new ScheduleDataList();
            data.Values["LD1"] = new Dictionary<ScheduleDataKey, Dictionary<DateTime, double>> { [key] = new Dictionary<DateTime, double> { [Feb] = 160 } };
            data.CompValues["LD1"] = new Dictionary<ScheduleDataKey, Dictionary<DateTime, double>> { [key] = new Dictionary<DateTime, double> { [Feb] = 0 } };
            _viewer.Server.Store.Put(nameof(ScheduleDataList), "LDS", JObject.FromObject(data));
            using var errorBox = ViewerFixture.AnswerMsgBox(Ralvero.Common.UI.MsgBoxButtons.OK);
            ViewerFixture.WhenShown<ProductionScheduleCsvEditForm>(f =>
            {
                var schedules = f.Controls.OfType<DataGridView>().Single();
                schedules.CurrentCell = schedules.Rows.Cast<DataGridViewRow>().Single(x => ((ProductionScheduleCsvInfo)x.Tag).Id == "LDS").Cells[0];
                f.Controls.OfType<Button>().Single().PerformClick();
            });

            KmvProgram.PluginMng.ViewerPlugins.OfType<ViewerPlugin>().Single().GetMenuItems().Single().Action();
            var form = Application.OpenForms.OfType<LoadDistributeForm>().Last();
            var controls = form.Controls.Cast<Control>().SelectMany(x => x.Controls.Cast<Control>().Prepend(x)).ToList();
            var machines = controls.OfType<CheckedListBox>().Single();
            machines.SetItemChecked(machines.Items.Cast<MachineInfo>().ToList().FindIndex(x => x.McId == "LD1"), true);
            controls.OfType<DateTimePicker>().ToList().ForEach(x => x.Value = Feb);
            controls.OfType<Button>().Single().PerformClick();

            var row = controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal(new object[] { "LD1", (80 / (17 * 0.85 * 20) * 100).ToString("0.0") }, row.Cells.Cast<DataGridViewCell>().Select(x => x.Value));
            form.Close();
        }

        /// <summary>A machine without capacity shows 0 %; an edit back to the searched count drops the edit; a month's own operation days count.</summary>
        [Fact]
        public void LoadRulesCapacityEditsAndOperationDays()
        {
            var config = PutSchedule("LB");
            var seq = new LoadDistributeSeq();
            seq.Init();
            Assert.True(seq.SearchSchedule(config, false));
            seq.CurrentConfig.RateConfig.OperationDays[Feb] = 10;

            seq.EditScheduleData(Edit("LB1", Feb, 120));
            seq.EditScheduleData(Edit("LB2", Feb, 120));
            var load = seq.GetLoadData();
            Assert.Equal(60 / (17 * 0.85 * 10) * 100, load["LB1"][Feb], 6);
            Assert.Equal(0, load["LB2"][Feb]);

            seq.EditScheduleData(Edit("LB1", Feb, 0));
            Assert.Equal(0, seq.GetLoadData()["LB1"][Feb]);
            Assert.Single(seq.EditedData);
        }

        /// <summary>Per shift pattern: the hours above the month's capability (days × shifts × 8 h × rate) spread per day and shift.</summary>
        [Fact]
        public void OperationRateDataIsTheExcessPerDayAndShift()
        {
            var config = PutSchedule("LC");
            var seq = new LoadDistributeSeq();
            seq.Init();
            Assert.True(seq.SearchSchedule(config, false));
            seq.EditScheduleData(Edit("LC1", Feb, 600));

            var rates = seq.GetOperationRateData(seq.CurrentConfig.RateConfig);

            Assert.Equal((300 - 20 * 8 * 0.85) / 20, rates[ShiftType.One]["LC1"][Feb], 6);
            Assert.Equal((300 - 20 * 3 * 8 * 0.85) / 20 / 3, rates[ShiftType.Three]["LC1"][Feb], 6);
        }
    
        /// <summary>
        /// The auto-forecast graph: one bar a month over the past and plan span (capacity of the loaded machines, overload only
        /// from this month on, rows of unknown ids dropped); a month drills down to own factories, other companies and unknown work.
        /// </summary>
        [Fact]
        public void ForecastBarsPerMonthAndDrillDownToFactoriesAndCompanies()
        {
            var month = new YearMonth(2026, 5);
            var mcs = new List<MachineInfo>
            {
                new MachineInfo { McId = "A1", Name = "A1", Country = "JP", Company = "C1", Factory = "F1", EditUser = "admin", ProcessCapacity = 8 },
                new MachineInfo { McId = "A2", Name = "A2", Country = "JP", Company = "C1", Factory = "F1", EditUser = "admin", ProcessCapacity = 8 },
                new MachineInfo { McId = "A3", Name = "A3", Country = "JP", Company = "C2", Factory = "F9", EditUser = "other" },
            };
            var source = new AutoForecastGraphSource(month, mcs);
            source.Add("A1", month, 100, 170);
            source.Add("A2", month, 50, 40);
            source.Add("A1", month.AddMonths(-1), 10, 200);
            source.Add("nowhere", month, 5, 5);
            source.Add(AppValue.UnknownStr, month, 1, 1);

            source.CreateSeries(new AutoForecastGraphState { GraphType = AutoForecastGraphType.Monthly, YearMonth = month });

            var bars = source.Series;
            Assert.Equal(AppValue.PastMonthsSize + AppValue.PlanMonthsSize, bars.Tags.Count);
            var i = bars.Tags.FindIndex(x => x.YearMonth == month);
            Assert.Equal((211.0, 151.0, 320.0, true), (bars.ProcessTimeSeries[i], bars.QuantitySeries[i], bars.CapacitySeries[i], bars.OverloadSeries[i]));
            Assert.Equal((200.0, false), (bars.ProcessTimeSeries[i - 1], bars.OverloadSeries[i - 1]));

            source.CreateSeries(bars.Tags[i]);

            Assert.Equal(new[] { "JP\nC1\nF1", "JP\nC2", AppValue.UnknownDisplayStrForXLabel }, source.Series.XLabels);
            Assert.Equal(new[] { 210.0, 0, 1 }, source.Series.ProcessTimeSeries);
        }
    }
}
