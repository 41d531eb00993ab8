/*
 * Tests the welder abnormal andon plug-in on the shared viewer server. PutWelders stores two arc
 * welders and one machine tool, plus detection configs for the two welders that point at one
 * experiment with mu and sigma for length and tip dressing count. It also stores two welds for the
 * first welder: a caution the day before and a normal one on the day. Each test then opens the
 * window through AndonSeq.ShowForm, or drives an AndonSeq by hand in the order RefreshMcs,
 * RefreshDetConfig, SearchData and a Calc method, and checks warnings, bands and machine stepping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using GalleVio.Enums;
using GalleVio.SqlServerModel;
using Newtonsoft.Json.Linq;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.WelderAbnormalAndonPlugin;
using Ralvero.VALVARIO.WelderAbnormalAndonPlugin.Dashboards;
using Ralvero.VALVARIO.WelderAbnormalAndonPlugin.Forms;
using Ralvero.Tests.KMV;
using Xunit;
using KmvProgram = Ralvero.VALVARIO.KMV.Program;

namespace Ralvero.Tests.Plugins
{
    [Collection("Viewer")]
    public class WelderAbnormalAndonTests
    {
        private static readonly DateTime Day = new DateTime(2026, 4, 10);
        private readonly ViewerFixture _viewer;

        public WelderAbnormalAndonTests(ViewerFixture viewer) => _viewer = viewer;

        /// <summary>
        /// Welders p1, p2 (p3 a machine tool) with detection enabled, judged against an experiment with length mu 100 sigma 5,
        /// and p1's welds: the day before a caution in length, the day itself a normal one.
        /// </summary>
        private void PutWelders(string p, int warningCount = 1)
        {
            KmvProgram.Service.SetEditMcList(new List<MachineInfoKey>
            {
                new MachineInfoKey { McId = p + "1", Name = p + "1", MajorType = MachineMajorType.ArcWelder },
                new MachineInfoKey { McId = p + "2", Name = p + "2", MajorType = MachineMajorType.ArcWelder },
                new MachineInfoKey { McId = p + "3", Name = p + "3", MajorType = MachineMajorType.Machine },
            });
            KmvProgram.Service.UpdateWelderAbnormalAndonConfigs(new List<WelderAbnormalPreDetConfig>
            {
                new WelderAbnormalPreDetConfig { McId = p + "1", AbnormalDetEnabled = true, AbnormalDetExpId = p + "E", WarningCount = warningCount },
                new WelderAbnormalPreDetConfig { McId = p + "2", AbnormalDetEnabled = true, AbnormalDetExpId = p + "E" },
            });
            // The experiment is stored under its own Id as key, while the welds are put with a
            // null key.
            var exp = new WelderAbnormalDetExpInfo { Id = p + "E" };
            exp.Mu[CutResultTrendType.Length] = 100;
            exp.Sigma[CutResultTrendType.Length] = 5;
            exp.Mu[CutResultTrendType.TipDressingCount] = 50;
            exp.Sigma[CutResultTrendType.TipDressingCount] = 2;
            _viewer.Server.Store.Put(nameof(WelderAbnormalDetExpInfo), exp.Id, JObject.FromObject(exp));
            // Each weld carries its level ready-made; 120 and 101 are the length values the
            // dashboard plots.
            PutWeld(p + "1", Day.AddDays(-1).AddHours(10), WelderAbnormalLvType.Caution, 120);
            PutWeld(p + "1", Day.AddHours(9), WelderAbnormalLvType.Normal, 101);
        }

        private void PutWeld(string mcId, DateTime end, WelderAbnormalLvType lengthLv, double length)
        {
            var data = new WelderAbnormalDetData { ProcessStartDate = end.AddMinutes(-1), ProcessEndDate = end, PartsName = "W-1" };
            // Every level type starts at Normal, so only the length level set next can raise a
            // warning.
            WelderAbnormalDetData.AbnormalLvTypes.ForEach(x => data.AbnormalLv[x] = WelderAbnormalLvType.Normal);
            data.AbnormalLv[CutResultTrendType.Length] = lengthLv;
            data.Values[CutResultTrendType.Length] = length;
            var record = JObject.FromObject(data);
            // McId is added to the JSON record after serialising instead of being set on the data
            // object.
            record["McId"] = mcId;
            _viewer.Server.Store.Put(nameof(WelderAbnormalDetData), null, record);
        }

        /// <summary>
        /// Machine ids are given as suffixes to the prefix, and the first one becomes current. The
        /// span runs from the day before through 23:00 of the day, which covers both welds.
        /// </summary>
        private static DashboardConfig Selection(string p, params string[] mcIds) => new DashboardConfig
        {
            McIds = mcIds.Select(x => p + x).ToList(), CurrentMcId = p + mcIds[0], StartDate = Day.AddDays(-1), EndDate = Day.AddHours(23),
        };

        /// <summary>The menu's job: the window loads the welders' daily warnings of its copy of the config and writes the copy back on close.</summary>
        [Fact]
        public void ShowFormDrawsTheDailyWarningsAndWritesItsConfigBackOnClose()
        {
            PutWelders("WA");
            ViewerPlugin.Config.DashboardConfig.CopyFrom(Selection("WA", "1", "2"));

            AndonSeq.ShowForm();

            var form = Application.OpenForms.OfType<AndonForm>().Single();
            var seq = form.Seq;
            // The form works on a copy of the plug-in config, and only closing writes that copy
            // back, as the last check shows.
            Assert.NotSame(ViewerPlugin.Config.DashboardConfig, seq.Config);
            // WA1 has a caution the day before and a normal weld on the day; WA2 has no welds, so
            // both of its days are NoData.
            Assert.Equal(new[] { WelderAbnormalWarningType.Caution, WelderAbnormalWarningType.Normal }, seq.McListGraphData["WA1"].WarningList.Select(x => x.Value).ToArray());
            Assert.Equal(new[] { WelderAbnormalWarningType.NoData, WelderAbnormalWarningType.NoData }, seq.McListGraphData["WA2"].WarningList.Select(x => x.Value).ToArray());
            // Stepping forward from WA1 makes WA2 current in the copy, and this reaches the
            // plug-in config only through Close.
            Assert.True(seq.ToNextMc(true));
            form.Close();
            Assert.Equal("WA2", ViewerPlugin.Config.DashboardConfig.CurrentMcId);
        }

        /// <summary>The current welder's dashboard: the latest day's welds apart, and the band mu ± coeff·sigma (one-sided for tip dressing).</summary>
        [Fact]
        public void DashboardSplitsTheLatestDayAndSetsTheAbnormalBand()
        {
            PutWelders("WB");
            var seq = new AndonSeq { Config = Selection("WB", "1") };
            seq.RefreshMcs();
            seq.RefreshDetConfig();
            seq.SearchData();

            seq.CalcDashboardGraphData();

            var length = seq.DashboardGraphData[CutResultTrendType.Length];
            Assert.Equal(new[] { 120.0 }, length.LvValues[WelderAbnormalLvType.Caution].YValues);
            Assert.Equal(new[] { 101.0 }, length.NewestLvValues[WelderAbnormalLvType.Normal].YValues);
            Assert.Empty(length.LvValues[WelderAbnormalLvType.Normal].YValues);
            // Length band: 100 ± 3·5 gives 85 to 115.
            Assert.Equal((85.0, 115.0), (length.AbnormalDifMin, length.AbnormalDifMax));
            var tip = seq.DashboardGraphData[CutResultTrendType.TipDressingCount];
            // Tip dressing is one-sided: there is no lower bound (double.MinValue), and the upper
            // bound is 50 + 3·2 = 56.
            Assert.Equal((double.MinValue, 56.0), (tip.AbnormalDifMin, tip.AbnormalDifMax));
            Assert.Equal("WB1", seq.CurrentMcInfo.McId);
        }

        /// <summary>A day is a caution only with WarningCount welds above normal; saved ids of machines that are no welders are dropped; the next machine wraps.</summary>
        [Fact]
        public void WarningCountNonWeldersAndMachineStepping()
        {
            PutWelders("WC", warningCount: 2);
            var seq = new AndonSeq { Config = Selection("WC", "2", "3", "1") };
            seq.RefreshMcs();
            seq.RefreshDetConfig();
            seq.SearchData();

            seq.CalcMcListGraphData(CutResultTrendType.Length);

            // WC3 is a machine tool and is dropped from McIds, which leaves WC2 and WC1 in the
            // order they were given.
            Assert.Equal(new[] { "WC2", "WC1" }, seq.Config.McIds);
            // With WarningCount 2, one caution weld the day before is not enough, so that day
            // stays Normal.
            Assert.Equal(WelderAbnormalWarningType.Normal, seq.McListGraphData["WC1"].WarningList[0].Value);
            // Stepping from WC2: forward gives WC1 and back gives WC2 again, and two more steps
            // forward wrap round to WC2.
            Assert.True(seq.ToNextMc(true));
            Assert.Equal("WC1", seq.Config.CurrentMcId);
            Assert.True(seq.ToNextMc(false));
            Assert.Equal("WC2", seq.Config.CurrentMcId);
            Assert.True(seq.ToNextMc(true));
            Assert.True(seq.ToNextMc(true));
            Assert.Equal("WC2", seq.Config.CurrentMcId);
        }
    
        /// <summary>The settings dialog edits copies of the selected welders' configs: OK saves them on the server, Cancel keeps the stored ones.</summary>
        [Fact]
        public void ConfigDialogSavesOnOkOnly()
        {
            PutWelders("WD");
            var seq = new AndonSeq { Config = Selection("WD", "1") };
            seq.RefreshMcs();
            using var owner = new Form();

            // Reads the WarningCount saved on the server for WD1 without going through the
            // dialog's copies; PutWelders set it to 1.
            int Stored() => KmvProgram.Service.GetWelderAbnormalPreDetConfigs(new GalleVio.ServiceArgses.GetWelderAbnormalPreDetConfigsArgs { McIds = new List<string> { "WD1" } }).Single().WarningCount;

            // The dialog changes its copy and then cancels, so the stored value must stay 1 and
            // ShowAndonConfigFrm returns false.
            ViewerFixture.WhenShown<AndonConfigForm>(form => { form.ConfigList[0].WarningCount = 3; form.DialogResult = DialogResult.Cancel; });
            Assert.False(seq.ShowAndonConfigFrm(owner));
            Assert.Equal(1, Stored());
            ViewerFixture.WhenShown<AndonConfigForm>(form => { form.ConfigList[0].WarningCount = 4; form.DialogResult = DialogResult.OK; });
            Assert.True(seq.ShowAndonConfigFrm(owner));
            Assert.Equal(4, Stored());
        }
    }
}
