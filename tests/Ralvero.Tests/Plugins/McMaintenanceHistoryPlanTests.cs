using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio.AzureDb;
using GalleVio.McAccidentStatus;
using GalleVio.SqlServerModel;
using GalleVio.TimeBasedMaintenance;
using Newtonsoft.Json.Linq;
using Ralvero.Tests.KMV;
using Ralvero.VALVARIO.McMaintenanceHistoryPlanPlugin;
using Ralvero.VALVARIO.McMaintenanceHistoryPlanPlugin.ViewModels;
using Xunit;

namespace Ralvero.Tests.Plugins
{
    /// <summary>The history/plan list's search in the started viewer, its records on the server stand-in.</summary>
    [Collection("Viewer")]
    public class McMaintenanceHistoryPlanTests
    {
        private readonly ViewerFixture _viewer;

        public McMaintenanceHistoryPlanTests(ViewerFixture viewer) { _viewer = viewer; }

        void Put(string kind, string id, object record) => _viewer.Server.Store.Put(kind, id, JObject.FromObject(record));

        void Machine(string mcId) => _viewer.Server.Store.Put("MachineInfo", mcId,
            new JObject { ["McId"] = mcId, ["Company"] = "A", ["Factory"] = "F", ["Name"] = "N" + mcId, ["Enabled"] = true });

        static DataSeq Data(params string[] mcIds)
        {
            var data = new DataSeq(new McMaintenanceHistoryPlanSeq());
            data.Condition.SelectedMcIdList = mcIds.ToList();
            data.Condition.PeriodFrom = new DateTime(2024, 3, 1);
            data.Condition.PeriodTo = new DateTime(2024, 4, 30);
            return data;
        }

        // The list of the selected machines over March and April 2024: the monthly item's planned inspections of one
        // machine and the other's accident with its documents, each by date; an unselected machine's accident is not
        // searched. The calendar has each day of both months, the entries on their day, and under the all-machines
        // key the entries of all machines of the day.
        [Fact]
        public void SearchListsThePlannedInspectionsAndTheAccidentsOfTheSelectedMachines()
        {
            Machine("mh1");
            Machine("mh2");
            Machine("mh3");
            Put("McMaintenanceItem", "mhi1", new McMaintenanceItem { Id = "mhi1", McId = "mh1", StartDate = new DateTime(2024, 1, 10), MaintenanceCycle = 1, CycleUnit = CycleUnit.Month });
            Put("McAccident", "mha1", new McAccident { Id = "mha1", McId = "mh2", OccuredDate = new DateTime(2024, 3, 10, 14, 30, 0), State = McAccidentState.Start });
            Put("McAccident", "mha3", new McAccident { Id = "mha3", McId = "mh3", OccuredDate = new DateTime(2024, 3, 12), State = McAccidentState.Start });
            Put("McAccidentDocumentInfo", "mhd1", new McAccidentDocumentInfo { Id = "mhd1", McId = "mh2", MaintenanceId = "mha1", Type = McMaintenanceDocumentType.Manual });
            var data = Data("mh1", "mh2");

            Assert.True(data.SearchAndPrepare(false));

            Assert.Equal(new[] { "mh1", "mh2" }, data.DisplayData.Keys.OrderBy(x => x));
            var inspections = data.DisplayData["mh1"].Cast<McInspectionColumns>().ToList();
            Assert.Equal(new[] { new DateTime(2024, 3, 10), new DateTime(2024, 4, 10) }, inspections.Select(x => x.OccuredOrScheduledDate));
            Assert.All(inspections, x => Assert.Equal(("mhi1", "Nmh1"), (x.Item.Id, x.MachineInfo.Name)));
            var accident = Assert.IsType<McAccidentColumns>(Assert.Single(data.DisplayData["mh2"]));
            Assert.Equal(("mha1", "mhd1"), (accident.Accident.Id, Assert.Single(accident.DocumentInfos).Id));

            Assert.Equal(new[] { new DateTime(2024, 3, 1), new DateTime(2024, 4, 1) }, data.CalendarData.Keys);
            Assert.Equal(31, data.CalendarData[new DateTime(2024, 3, 1)].Count);
            var day = data.CalendarData[new DateTime(2024, 3, 1)][new DateTime(2024, 3, 10)];
            Assert.Equal(inspections[0], Assert.Single(day["mh1"]));
            Assert.Equal(new McMaintenanceHistoryDataColumnsBase[] { inspections[0], accident }, day[new McMaintenanceHistoryPlanSeq().McIdForAllMc]);
            Assert.Empty(data.CalendarData[new DateTime(2024, 4, 1)][new DateTime(2024, 4, 11)]["mh1"]);
        }

        // The cancelable run (its own task behind the progress window) finishes with the same list; an inspection
        // whose item is gone belongs to no selected machine and is left out, and an accident without documents
        // gets an empty document list.
        [Fact]
        public void TheCancelableRunKeepsOnlyInspectionsOfKnownItems()
        {
            Machine("mh4");
            Put("McInspection", "mhx", new McInspection { Id = "mhx", McId = "mh4", MaintenanceId = "gone", ScheduledDate = new DateTime(2024, 3, 5) });
            Put("McAccident", "mha4", new McAccident { Id = "mha4", McId = "mh4", OccuredDate = new DateTime(2024, 4, 2), State = McAccidentState.Start });
            var data = Data("mh4");

            Assert.True(data.SearchAndPrepare(true));

            Assert.Equal(new[] { "gone" }, data.MaintenanceItemSearchRes.McInspections.Keys);
            var accident = Assert.IsType<McAccidentColumns>(Assert.Single(data.DisplayData["mh4"]));
            Assert.Empty(accident.DocumentInfos);
            Assert.Single(data.CalendarData[new DateTime(2024, 4, 1)][new DateTime(2024, 4, 2)]["mh4"]);
        }
    }
}
