/*
 * Exercises the tool-life monitor plug-in against the shared viewer server. Refresh is the common
 * setup: it registers one machine, stores its tool lives, puts jobs timed relative to the current
 * UTC time and one wear rate per tool, selects the machine in the plug-in config and runs
 * ToolMonitorSeq.Refresh. Each test then reads the loaded jobs from ChartsSeq.McIdSchedulePair,
 * projects wear with CalcToolWearRate, or opens MonitorForm and uses Find to walk its control tree
 * for the chart and its series.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio;
using GalleVio.Enums;
using GalleVio.SqlServerModel;
using Newtonsoft.Json.Linq;
using Ralvero.VALVARIO.ToolLifeMonitor;
using Ralvero.VALVARIO.ToolLifeMonitor.LifeCharts;
using System.Diagnostics;
using System.Windows.Forms;
using Ralvero.VALVARIO.ToolLifeMonitor.Forms;
using Ralvero.Tests.KMV;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Forms;
using System.IO;
using Xunit;
using KmvProgram = Ralvero.VALVARIO.KMV.Program;

namespace Ralvero.Tests.Plugins
{
    [Collection("Viewer")]
    public class ToolLifeMonitorTests
    {
        private readonly ViewerFixture _viewer;

        public ToolLifeMonitorTests(ViewerFixture viewer) => _viewer = viewer;

        /// <summary>A machine's jobs of the server (UTC, a day around now), its tool lives and wear rates.</summary>
        private ToolMonitorSeq Refresh(string mcId, List<ToolLife> lives, Func<ToolLife, double> wear, params (double fromHour, double toHour)[] jobs)
        {
            KmvProgram.Service.SetEditMcList(new List<MachineInfoKey> { new MachineInfoKey { McId = mcId, Name = mcId + " name"} });
            KmvProgram.Service.ToolLifeUpdate(mcId, lives);
            // Job times are hour offsets from one UtcNow reading, so negative pairs are past jobs
            // and positive pairs future ones; for example, (-3, -2) ended two hours ago.
            var now = DateTime.UtcNow;
            foreach (var (from, to) in jobs)
            {
                var job = new MachinerySchedule { McId = mcId, ProcessName = "OP10", PartsNum = "P-1", StartDate = now.AddHours(from), EndDate = now.AddHours(to) };
                _viewer.Server.Store.Put(nameof(MachinerySchedule), null, JObject.FromObject(job));
            }
            foreach (var life in lives)
            {
                // The rate is stored with a lower-cased ToolNo while the life keeps "T1", so the
                // expected chart states hold only if the rate is still found for that tool.
                var rate = new McToolWearRate { McId = mcId, ToolNo = life.ToolNo.ToLower(), ProcessName = "OP10", PartsNum = "P-1" };
                // Only the Count-based increase is set, which matches the ToolLifeType Count that
                // Life gives every tool.
                rate.WearRateIncreaseValues[ToolChangeValueType.Count] = wear(life);
                _viewer.Server.Store.Put(nameof(McToolWearRate), null, JObject.FromObject(rate));
            }
            // Selecting only this machine in the plug-in config is what the search goes by; the
            // menu test shows that an empty selection charts nothing.
            ViewerPlugin.Config.Search.SelectedMcs = new List<string> { mcId };
            var seq = new ToolMonitorSeq();
            seq.Refresh();
            return seq;
        }

        /// <summary>
        /// ToolLifeConfigValue is fixed at 100, so the value and LifePercent are the same number:
        /// 60 of 100 is 60.
        /// </summary>
        private static ToolLife Life(string mcId, string toolNo, double value) =>
            new ToolLife { McId = mcId, ToolNo = toolNo, ToolLifeType = ToolChangeValueType.Count, ToolLifeValue = value, ToolLifeConfigValue = 100, LifePercent = value };

        /// <summary>
        /// Past job: its wear (50) is taken off the current value (60) and added back, 60 %: no limit over.
        /// Next job: 60 + 50 of 100 passes the limit during the job.
        /// </summary>
        [Fact]
        public void RefreshAndCalcProjectTheToolLifeOverTheJobs()
        {
            // Trace: a past job (-3, -2) and a next job (1, 2) each wear 50 against a current 60
            // and a limit of 100. The past job leaves the tool at 60, and the next job brings it
            // to 110, past 100.
            var seq = Refresh("TL1", new List<ToolLife> { Life("TL1", "T1", 60) }, x => 50, (-3, -2), (1, 2));

            var jobs = seq.ChartsSeq.McIdSchedulePair.Single(x => x.Key.McId == "TL1").Value;
            Assert.Equal("TL1 name", seq.ChartsSeq.McIdSchedulePair.Keys.Single().Name);
            var charts = seq.ChartsSeq.CalcToolWearRate("TL1", jobs, seq.GetTargetToolLife("TL1"));

            var states = Assert.Single(charts).Value.Charts.Select(x => x.LifeState).ToArray();
            Assert.Equal(new[] { ToolLifeStateType.NoLimitOver, ToolLifeStateType.LimitOverInProcess }, states);
        }

        /// <summary>A job that starts before the kept one ends is dropped; a tool with no life set is not monitored.</summary>
        [Fact]
        public void OverlappingJobsAreDroppedAndToolsWithoutLifeLeftOut()
        {
            var unset = Life("TL2", "T9", 10);
            unset.ToolLifeNotSet = true;
            // For jobs (1,3), (2,4) and (3,5): the second starts at 2, before the first ends at 3,
            // so it is dropped. The third starts exactly at 3 and is kept, so the kept pair meet
            // end to start.
            var seq = Refresh("TL2", new List<ToolLife> { Life("TL2", "T1", 10), unset }, x => 5, (1, 3), (2, 4), (3, 5));

            var jobs = seq.ChartsSeq.McIdSchedulePair.Single().Value;
            Assert.Equal(2, jobs.Count);
            Assert.Equal(jobs[0].ProcessEnd, jobs[1].ProcessStart);
            Assert.Equal(new[] { "T1" }, seq.GetTargetToolLife("TL2").Select(x => x.ToolNo));
        }

        /// <summary>At most five tools are charted; none reaching its limit, the most future wear ranks first.</summary>
        [Fact]
        public void RankingKeepsTheFiveToolsNearestTheirLimit()
        {
            var lives = Enumerable.Range(1, 7).Select(i => Life("TL3", "T" + i, 10)).ToList();
            // Each tool's wear equals its number, from T1 wearing 1 up to T7 wearing 7. At 10 of
            // 100, none of them reaches the limit, so the ranking goes by wear and keeps the top
            // five.
            var seq = Refresh("TL3", lives, x => int.Parse(x.ToolNo.Substring(1)), (1, 2));

            var charts = seq.ChartsSeq.CalcToolWearRate("TL3", seq.ChartsSeq.McIdSchedulePair.Single().Value, seq.GetTargetToolLife("TL3"));

            Assert.Equal(new[] { "T7", "T6", "T5", "T4", "T3" }, charts.Keys.Select(x => x.ToolNo));
        }
    
        /// <summary>The menu's window: one chart a selected machine, with its jobs and one row a tool, the job passing the limit shaded.</summary>
        [Fact]
        public void MonitorFormChartsTheMachinesJobsAndToolLife()
        {
            Refresh("TL4", new List<ToolLife> { Life("TL4", "T1", 60) }, x => 50, (-3, -2), (1, 2));

            new ToolMonitorSeq().Show();

            var form = Application.OpenForms.OfType<MonitorForm>().Last();
            Control chart = null;
            // The chart control may appear only after messages are processed, so the loop pumps
            // them for up to five seconds until Find returns it.
            for (var sw = Stopwatch.StartNew(); chart == null && sw.ElapsedMilliseconds < 5000; chart = Find<ChartViewChildCtrl>(form)) Application.DoEvents();
            var graph = Find<Ralvero.Common.UI.TChartEx>(chart);
            var tools = graph.Series.OfType<Steema.TeeChart.Styles.Shape>().Where(x => x.Tag is ToolChartInfo).ToList();
            Assert.Equal(new[] { ToolLifeStateType.NoLimitOver, ToolLifeStateType.LimitOverInProcess }, tools.Select(x => ((ToolChartInfo)x.Tag).LifeState).ToArray());
            // The shading is the visible gradient, which only the job passing the limit has.
            Assert.Equal(new[] { false, true }, tools.Select(x => x.Gradient.Visible).ToArray());
            Assert.Equal(2, graph.Series.Count(x => x.Tag is ScheduleInfo));
            form.Close();
        }

        /// <summary>
        /// The menu item's window with no machine chosen charts none (the search gives no other machine's jobs); the machine
        /// chosen in the machine-choice dialog is charted and kept in the plug-in's settings, written beside Config.ini.
        /// </summary>
        [Fact]
        public void MenuWindowChartsTheMachineChosenAndKeepsTheChoice()
        {
            // TX2 is set up first so that another machine's jobs are on the server, and these must
            // not be charted.
            Refresh("TX2", new List<ToolLife> { Life("TX2", "T1", 10) }, x => 5, (1, 2));
            Refresh("TX1", new List<ToolLife> { Life("TX1", "T1", 60) }, x => 50, (-3, -2), (1, 2));
            ViewerPlugin.Config.Search.SelectedMcs = new List<string>();

            KmvProgram.PluginMng.ViewerPlugins.OfType<ViewerPlugin>().Single().GetMenuItems().Single().Action();
            var form = Application.OpenForms.OfType<MonitorForm>().Last();
            // Pumps messages for a full second so that any chart that would be built has had time
            // to appear before the test asserts there is none.
            for (var sw = Stopwatch.StartNew(); sw.ElapsedMilliseconds < 1000;) Application.DoEvents();
            Assert.Null(Find<ChartViewChildCtrl>(form));

            // WhenShown answers the machine-choice dialog that the Machines button opens, choosing
            // TX1 and closing it with OK.
            ViewerFixture.WhenShown<KmTreeSelectForm<MachineInfo>>(f => { f.SetSelectedValues(new List<MachineInfo> { new MachineInfo { McId = "TX1" } }); f.DialogResult = DialogResult.OK; });
            form.Controls.OfType<Button>().Single(x => x.Text == "Machines").PerformClick();

            var graph = Find<Ralvero.Common.UI.TChartEx>(Find<ChartViewChildCtrl>(form));
            Assert.Equal(2, graph.Series.Count(x => x.Tag is ScheduleInfo));
            Assert.Contains(graph.Series.Select(x => x.Tag).OfType<ToolChartInfo>(), x => x.LifeState == ToolLifeStateType.LimitOverInProcess);
            form.Close();
            // After the plug-ins are reloaded, the plug-in's settings file in AppDataPath is
            // expected to name TX1.
            KmvProgram.InitPlugins();
            Assert.Contains("TX1", File.ReadAllText(Path.Combine(KmvProgram.AppDataPath, "Ralvero.VALVARIO.ToolLifeMonitor.ini")));
        }

        /// <summary>
        /// Depth-first walk of the control tree: a child that is a T is returned, any other child
        /// is searched in turn, and the result is null when nothing matches.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control =>
            parent.Controls.Cast<Control>().Select(x => x as T ?? Find<T>(x)).FirstOrDefault(x => x != null);
    }
}
