using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.SqlServerModel;
using GalleVio.TimeBasedMaintenance;
using GalleVioServer;
using Newtonsoft.Json.Linq;
using Ralvero.Common.Data;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances;
using Xunit;

namespace Ralvero.Tests.Plugins
{
    [Collection("WinForms")]
    public class MaintenanceTests : Ralvero.Tests.Core.ServerAppBase
    {
        /// <summary>The plan of the machines shown, over 2024 (the derived screens' part: owner, condition, update).</summary>
        private class PlanSeq : TimeBasedMaintenanceSeqBase
        {
            public PlanSeq(params MachineInfo[] mcs) { DisplayMcs = mcs.ToList(); }
            protected override IWin32Window OwnerForm => null;
            protected override McMaintenanceItemSearchCondition SearchCondition { get; } = new McMaintenanceItemSearchCondition
            {
                InspectionScheguledFromDate = new DateTime(2024, 1, 1),
                InspectionScheguledToDate = new DateTime(2024, 12, 31),
            };
            public override MachineInfo DisplayMc => DisplayMcs.First();
            public override bool IsViewer => true;
            protected override void UpdateForm() { }
        }

        private static McMaintenanceItem Item(string id, string mcId, DateTime start, int cycle, string unit, DateTime end = default) =>
            new McMaintenanceItem { Id = id, McId = mcId, StartDate = start, MaintenanceCycle = cycle, CycleUnit = unit, EndDate = end };

        // The stored items of the shown machine are planned over the period; a recorded inspection takes
        // its planned date's place, and each month cell of the table gets the state of its inspections.
        [Fact]
        public void TheTableHoldsTheShownMachinesItemsAndTheStateOfEachMonth()
        {
            Server.Store.Put("McMaintenanceItem", "a", JObject.FromObject(Item("a", "mc1", new DateTime(2024, 1, 15), 3, CycleUnit.Month)));
            Server.Store.Put("McMaintenanceItem", "b", JObject.FromObject(Item("b", "mc2", new DateTime(2024, 1, 1), 1, CycleUnit.Month)));
            Server.Store.Put("McInspection", "i1", new JObject { ["Id"] = "i1", ["McId"] = "mc1", ["MaintenanceId"] = "a", ["ScheduledDate"] = new DateTime(2024, 4, 15), ["State"] = "Completed" });
            var seq = new PlanSeq(new MachineInfo { McId = "mc1", Name = "M1" });

            seq.UpdateMcMaintenanceItems(true);
            var table = seq.GetTableData();

            Assert.Equal("a", Assert.Single(table.MaintenanceRows).Id);
            Assert.Equal("M1", table.MaintenanceRows[0].MachineryName);
            Assert.Equal(new[] { 1, 4, 7, 10 }, table.SearchResult.McInspections["a"].Select(x => x.ScheduledDate.Month));
            var states = table.InspectionStates["a"];
            Assert.Equal(12, states.Count);
            Assert.Equal(McInspectionsState.Scheduled, states[new DateTime(2024, 1, 1)]);
            Assert.Equal(McInspectionsState.None, states[new DateTime(2024, 2, 1)]);
            Assert.Equal(McInspectionsState.Completed, states[new DateTime(2024, 4, 1)]);
        }

        // Setting a period under another unit stores its dates under that unit and leaves the earlier unit's period alone.
        [Fact]
        public void ADisplayPeriodIsSetUnderTheGivenUnit()
        {
            var condition = new InspectionDisplayCondition { Unit = InspectionDisplayUnit.Monthly, FromDate = new DateTime(2024, 1, 1), ToDate = new DateTime(2024, 12, 31) };

            condition.Set(InspectionDisplayUnit.Daily, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));

            Assert.Equal((InspectionDisplayUnit.Daily, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)), (condition.Unit, condition.FromDate, condition.ToDate));
            Assert.Equal((new DateTime(2024, 1, 1), new DateTime(2024, 12, 31)), (condition.FromDates[InspectionDisplayUnit.Monthly], condition.ToDates[InspectionDisplayUnit.Monthly]));
        }

        // A copy of the display condition keeps its own dates: changing the original afterwards shows as a difference.
        [Fact]
        public void ACopiedDisplayConditionKeepsItsDates()
        {
            var condition = new InspectionDisplayCondition { Unit = InspectionDisplayUnit.Monthly, FromDate = new DateTime(2024, 1, 1), ToDate = new DateTime(2024, 12, 31) };
            var copy = condition.Copy();

            condition.ToDate = new DateTime(2024, 6, 30);

            Assert.Equal(new DateTime(2024, 12, 31), copy.ToDate);
            Assert.True(condition.HasDiff(copy));
        }

        // The plan steps from the item's start in its cycle unit, keeps the dates inside both the period
        // and the item's own end, and knows only months and days.
        [Fact]
        public void ThePlanFollowsTheCycleUnitAndTheItemsEnd()
        {
            var res = new McMaintenanceItemSearchResult();
            res.McMaintenanceItems["mc1"] = new List<McMaintenanceItem>
            {
                Item("d", "mc1", new DateTime(2023, 12, 20), 10, CycleUnit.Day, new DateTime(2024, 1, 20)),
                Item("late", "mc1", new DateTime(2025, 1, 1), 1, CycleUnit.Month),
            };
            TimeBasedMaintenanceSeqBase.CalcMcInspectionSchedules(res, new Range<DateTime>(new DateTime(2024, 1, 1), new DateTime(2024, 1, 31)));

            Assert.Equal(new[] { 9, 19 }, res.McInspections["d"].Select(x => x.ScheduledDate.Day));
            Assert.Empty(res.McInspections["late"]);
            res.McMaintenanceItems["mc1"].Add(Item("w", "mc1", new DateTime(2024, 1, 1), 1, "Week"));
            Assert.Throws<ArgumentOutOfRangeException>(() =>
                TimeBasedMaintenanceSeqBase.CalcMcInspectionSchedules(res, new Range<DateTime>(new DateTime(2024, 1, 1), new DateTime(2024, 1, 31))));
        }
    }
}
