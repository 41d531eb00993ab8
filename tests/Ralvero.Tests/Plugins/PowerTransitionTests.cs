using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.Plugin;
using Newtonsoft.Json.Linq;
using Ralvero.Common.Data.EPPlus;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMVL;
using Ralvero.VALVARIO.PowerTransitionPlugin;
using Ralvero.Tests.KMV;
using Xunit;
using KmvProgram = Ralvero.VALVARIO.KMV.Program;

namespace Ralvero.Tests.Plugins
{
    [Collection("Viewer")]
    public class PowerTransitionTests
    {
        private static readonly DateTime Day = new DateTime(2026, 5, 11);
        private readonly ViewerFixture _viewer;

        public PowerTransitionTests(ViewerFixture viewer) => _viewer = viewer;

        /// <summary>
        /// p1, p2 on line L1 and p3 on L2 of one building; daily energy of the powered time: p1 10, p2 5, p3 7 on the day,
        /// p3 3 the next day (and a second record of p1's day, which the search drops).
        /// </summary>
        private List<MachineInfo> PutMachines(string p)
        {
            KmvProgram.Service.SetEditMcList(new List<MachineInfoKey>
            {
                new MachineInfoKey { McId = p + "1", Name = p + "1", Factory = "F1", Building = "B1", LineName = "L1" },
                new MachineInfoKey { McId = p + "2", Name = p + "2", Factory = "F1", Building = "B1", LineName = "L1" },
                new MachineInfoKey { McId = p + "3", Name = p + "3", Factory = "F1", Building = "B1", LineName = "L2" },
            });
            foreach (var (mc, day, energy) in new[] { ("1", 0, 10.0), ("2", 0, 5.0), ("3", 0, 7.0), ("3", 1, 3.0), ("1", 0, 100.0) })
            {
                var agg = new Aggregate { McId = p + mc, AggregateFrom = Day.AddDays(day) };
                agg.TotalEnergy[OperationType.PowerOn] = energy;
                _viewer.Server.Store.Put(nameof(Aggregate), null, JObject.FromObject(agg));
            }
            return Ralvero.VALVARIO.ViewerPluginBase.Program.Viewer.GetMachineInfosAndRefresh().Where(x => x.McId.StartsWith(p)).OrderBy(x => x.McId).ToList();
        }

        private static PowerTransitionConfig Config(TransitionGroupType group) =>
            new PowerTransitionConfig { SpanStart = Day, SpanEnd = Day.AddDays(1), AggregateType = AggregateType.Daily, GroupType = group };

        /// <summary>The search: one item a line with its machines' daily energy, and the daily totals.</summary>
        [Fact]
        public void ResultGroupsTheDailyEnergyByLine()
        {
            var result = new PowerTransitionResult(Config(TransitionGroupType.LINE), PutMachines("PA"));

            Assert.Equal(new[] { Day, Day.AddDays(1) }, result.Dates);
            Assert.Equal(new[] { "L1", "L2" }, result.Items.Select(x => x.Name));
            Assert.Equal(new[] { 15.0, 0 }, result.Items[0].Values);
            Assert.Equal(new[] { 7.0, 3 }, result.Items[1].Values);
            Assert.Equal(new[] { 22.0, 3 }, result.SumValues);
            Assert.Equal(new[] { "2026/05/11", "2026/05/12" }, result.DateTexts);
        }

        /// <summary>By machine each machine is its own item; by operation type one item a type over all machines; monthly dates show only the month.</summary>
        [Fact]
        public void GroupTypesAndMonthlyDates()
        {
            var mcs = PutMachines("PB");

            Assert.Equal(new[] { "PB1", "PB2", "PB3" }, new PowerTransitionResult(Config(TransitionGroupType.MC), mcs).Items.Select(x => x.Name));
            var byType = new PowerTransitionResult(Config(TransitionGroupType.OPE_TYPE), mcs);
            Assert.Equal(OperationTypeMixIn.GetAll(isTimeType: true, defaultTrue: true).Count, byType.Items.Count);
            var monthly = Config(TransitionGroupType.FACTORY);
            monthly.AggregateType = AggregateType.Monthly;
            monthly.SpanStart = new DateTime(2026, 5, 1);
            Assert.Equal(new[] { "2026/05" }, new PowerTransitionResult(monthly, mcs).DateTexts);
        }

        /// <summary>The Excel output: the energy sheet, then CO2 (× coefficient) and price (floored) when enabled; items bottom-up, then the total.</summary>
        [Fact]
        public void ExcelWritesEnergyCo2AndPriceSheets()
        {
            var config = Config(TransitionGroupType.LINE);
            config.Co2Emission.IsEnabled = true;
            config.Co2Emission.Coefficient = 0.5;
            config.ElectricityPrice.IsEnabled = true;
            config.ElectricityPrice.PricePerUnit = 1.25;
            var result = new PowerTransitionResult(config, PutMachines("PC"));
            var file = new FileInfo(Path.Combine(_viewer.Dir, "power.xlsx"));

            PowerTransitionExcel.WriteExcel(file, false, result);

            ExcelEPPlus.Read(file.FullName, book =>
            {
                var sheets = book.Worksheets.ToList();
                Assert.Equal(3, sheets.Count);
                Assert.Equal("L2", sheets[0].Cells[2, 1].Text);
                Assert.Equal(7, sheets[0].Cells[2, 2].GetValue<double>());
                Assert.Equal(22, sheets[0].Cells[4, 2].GetValue<double>());
                Assert.Equal(11, sheets[1].Cells[4, 2].GetValue<double>());
                Assert.Equal(new[] { 8.0, 18, 27 }, new[] { 2, 3, 4 }.Select(r => sheets[2].Cells[r, 2].GetValue<double>()));
                Assert.Equal(Day, DateTime.FromOADate(sheets[0].Cells[1, 2].GetValue<double>()));
            });
        }
    }
}
