/*
 * Builds machine lists and per-machine aggregates in memory and passes them to
 * FactoryComparisonSeq.CreateGraphData, with no server involved. The tests check the order of
 * groups in the result and the averaged times. They also check the running rate with and without
 * power-on time, and the NaN rate of an empty GraphData.
 */
using System.Collections.Generic;
using System.Linq;
using GalleVio;
using GalleVio.FactoryComparison;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.FactoryComparisonFuncs;
using Xunit;

namespace Ralvero.Tests.Core
{
    public class FactoryComparisonTests
    {
        /// <summary>
        /// Every machine shares one country and company, so the company group holds all of them.
        /// </summary>
        private static MachineInfo Mc(string id, string factory, MachineMajorType type = MachineMajorType.Machine) =>
            new MachineInfo { McId = id, Country = "JP", Company = "C", Factory = factory, MajorType = type };

        /// <summary>
        /// Machines are grouped by factory and by company, each group averages its aggregates (machine tools:
        /// the finer times summed into the four kinds), the overall entry comes first, and the running rate is
        /// running over power-on (or whole) time.
        /// </summary>
        [Fact]
        public void GraphDataAveragesGroupsAndRates()
        {
            var mcs = new List<MachineInfo> { Mc("mc1", "F1"), Mc("mc2", "F1"), Mc("mc3", "F2") };
            var aggs = new List<Aggregate>
            {
                new Aggregate { McId = "mc1", CutTime = 60, FastFeedTime = 20, PauseTime = 20, OperationTime = 200 },
                new Aggregate { McId = "mc2", CutTime = 30, FastFeedTime = 10, PauseTime = 60, OperationTime = 100 },
                new Aggregate { McId = "mc3", CutTime = 10, PauseTime = 90, OperationTime = 100 },
            };
            // TargetIds is filled through a collection initializer, so the ids are added to the
            // list the condition already holds.
            var cond = new SearchCondition { GroupType = GroupType.Factory, SortType = SortType.Name, TargetIds = { "mc1", "mc2", "mc3" } };

            var datas = FactoryComparisonSeq.CreateGraphData(cond, mcs, aggs);

            // The overall entry comes first, then the company entry, then one entry per factory.
            Assert.Equal(new[] { true, false, false, false }, datas.Select(x => x.Key.GeneralAll));
            Assert.True(datas[1].Key.CompanyAll);
            Assert.Equal(new[] { "F1", "F2" }, datas.Skip(2).Select(x => x.Key.Factory));
            var f1 = datas[2].Value;
            // F1 averages mc1 and mc2: cut (60+30)/2 = 45 counts as WELD, fast feed (20+10)/2 = 15
            // as TIG, pause (20+60)/2 = 40 as STOP, and ETC stays 0.
            Assert.Equal(new[] { 45.0, 15, 0, 40 }, new[] { OperationType.WELD, OperationType.TIG, OperationType.ETC, OperationType.STOP }.Select(f1.GetTime));
            // With power-on time the rate is running over the sum of the four kinds:
            // (45+15)/(45+15+40) = 0.6.
            Assert.Equal(0.6, f1.GetRunningRate(true), 6);
            // Otherwise it is running over the averaged operation time: 60 / ((200+100)/2) =
            // 60/150 = 0.4.
            Assert.Equal(0.4, f1.GetRunningRate(false), 6);
            // The overall rate averages all three machines: (90+30+10)/3 running over 400/3
            // operation, which equals 130/400.
            Assert.Equal(130.0 / 400, datas[0].Value.GetRunningRate(false), 6);
        }

        /// <summary>Welders average their own kinds; with no time at all the rate is no value.</summary>
        [Fact]
        public void WeldersAverageTheirKindsAndAnEmptyRateIsNoValue()
        {
            var mcs = new List<MachineInfo> { Mc("w1", "F1", MachineMajorType.ArcWelder), Mc("w2", "F1", MachineMajorType.ArcWelder) };
            var aggs = new List<Aggregate>
            {
                new Aggregate { McId = "w1", WeldTime = 30, TigTime = 10, EtcTime = 10, OperationTime = 100 },
                new Aggregate { McId = "w2", WeldTime = 10, TigTime = 10, EtcTime = 10, OperationTime = 100 },
            };
            // With General grouping, the first entry of the result is the overall average.
            var cond = new SearchCondition { GroupType = GroupType.General, SortType = SortType.Name, TargetIds = { "w1", "w2" } };

            var all = FactoryComparisonSeq.CreateGraphData(cond, mcs, aggs)[0].Value;

            // Weld time is averaged for arc welders, (30+10)/2 = 20; read under the machine tool
            // type, the same data gives 0.
            Assert.Equal(20, all.GetValue(OperationType.WELD, MachineMajorType.ArcWelder));
            Assert.Equal(0, all.GetValue(OperationType.WELD, MachineMajorType.Machine));
            // The welders' running time is weld + TIG + other, 20+10+10 = 40, over operation time
            // 100.
            Assert.Equal(0.4, all.GetRunningRate(false), 6);
            var empty = new GraphData();
            empty.Calculate();
            // With no time at all, the rate divides zero by zero and comes out as NaN.
            Assert.True(double.IsNaN(empty.GetRunningRate(true)));
        }
    }
}
