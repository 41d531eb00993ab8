using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.McAccidentStatus;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using GalleVio.TimeBasedMaintenance;
using Newtonsoft.Json.Linq;
using Ralvero.Common.Data;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Documents;
using Ralvero.VALVARIO.McAccidentStatusPlugin;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Documents;
using Xunit;
using Ralvero.Tests.KMV;
using KmvProgram = Ralvero.VALVARIO.KMV.Program;

namespace Ralvero.Tests.Plugins
{
    /// <summary>The plug-in in the started viewer: the viewer's service and the machines its DB manager reads from the server.</summary>
    [Collection("Viewer")]
    public class McAccidentTests
    {
        private readonly ViewerFixture _viewer;
        private readonly WebService _service = KmvProgram.Service;

        public McAccidentTests(ViewerFixture viewer) { _viewer = viewer; }

        McAccident Add(string mcId, McAccidentState state, int endDaysAgo = 0)
        {
            var accident = new McAccident { McId = mcId, State = state, OccuredDate = DateTime.Today.AddDays(-50), EndDate = DateTime.Today.AddDays(-endDaysAgo) };
            _service.AddMcAccident(accident);
            return accident;
        }

        static McAccidentDocumentCondition Waiting(McAccident accident, McAccidentDocumentInfo doc)
        {
            var condition = new McAccidentDocumentCondition();
            condition.Init(accident, new List<McAccidentDocumentInfo>(), McMaintenanceDocumentFormMode.Edit);
            condition.DocInfos[doc.Type].Add(doc);
            condition.Pending[doc] = new byte[] { 1 };
            return condition;
        }

        List<McAccidentDocumentInfo> DocsOnServer(string accidentId) =>
            _service.SearchDwhMcAccidentDocumentInfos(new SearchMcAccidentDocumentInfoArgs { MaintenanceIds = new List<string> { accidentId } })
                .ValueOrDefault(accidentId, new List<McAccidentDocumentInfo>());

        // The list: the selected machines' accidents (completed ones only back to 31 days) with their document
        // flags; the machine choice starts with "all selected", the machines ordered by factory, building, line, name.
        [Fact]
        public void SearchListsTheSelectedMachinesAccidentsWithTheirDocuments()
        {
            _viewer.Server.Store.Put("MachineInfo", "sa", new JObject { ["McId"] = "sa", ["Company"] = "A", ["Factory"] = "F2", ["Name"] = "A", ["Enabled"] = true });
            _viewer.Server.Store.Put("MachineInfo", "sb", new JObject { ["McId"] = "sb", ["Company"] = "Z", ["Factory"] = "F1", ["Name"] = "B", ["Enabled"] = true });
            var config = (Config)new ViewerPlugin().GetConfig();
            config.SearchCondition.McIdFilterEnabled = true;
            config.SearchCondition.SelectedMcIdList = new List<string> { "sa", "sb" };
            var open = Add("sa", McAccidentState.Start);
            var oldDone = Add("sb", McAccidentState.Complete, endDaysAgo: 40);
            var newDone = Add("sb", McAccidentState.Complete, endDaysAgo: 5);
            Add("sc", McAccidentState.Start);
            _service.AddMcAccidentDocument(new AddMcAccidentDocumentArgs
            {
                DocumentInfo = new McAccidentDocumentInfo { McId = "sa", MaintenanceId = open.Id, Type = McMaintenanceDocumentType.Manual },
                Bytes = new byte[] { 1 },
            });

            var seq = new McAccidentStatusSeq();
            seq.ShowForm();
            Assert.True(seq.UpdateAccidentsAndGetMcImages(cancelable: false));
            var items = seq.GetSelectedMcItems();
            Assert.Equal(new[] { "", "sb", "sa" }, items.Select(x => x.McId));
            seq.SelectMc(items[0]);
            seq.SetUpTableData();

            var rows = seq.AccidentsRows.OrderBy(x => x.McId).ToList();
            Assert.Equal(new[] { open.Id, newDone.Id }, rows.Select(x => x.Id));
            Assert.Equal(new[] { true, false }, rows.Select(x => x.HasManuals));
            Assert.Equal("B", rows[1].MachineryName);
        }

        [Fact]
        public void StartSetsTheStateAndSendsTheDocumentsWaiting()
        {
            var accident = Add("a", McAccidentState.不具合解析依頼中);
            var doc = new McAccidentDocumentInfo { McId = "a", Type = McMaintenanceDocumentType.Report, Title = "report" };

            var (err, started, _) = new McAccidentEditSeq().TryStart(accident, new List<McAccidentDocumentInfo>(), Waiting(accident, doc));

            Assert.Equal("", err);
            Assert.Equal(McAccidentState.Started, started.State);
            Assert.Equal(McAccidentState.Started, _service.SearchDwhMcAccidents(new McAccidentSearchCondition()).Values.Flat().Single(x => x.Id == accident.Id).State);
            Assert.Equal("report", Assert.Single(DocsOnServer(accident.Id)).Title);
        }

        // Only an approved accident takes its documents anew from the server; others keep the caller's list.
        [Fact]
        public void AnApprovedAccidentReloadsItsDocumentsFromTheServer()
        {
            var accident = Add("a", McAccidentState.承認済み);
            var doc = new McAccidentDocumentInfo { McId = "a", Type = McMaintenanceDocumentType.Broken, Title = "broken" };

            var (_, _, docs) = new McAccidentEditSeq().TryUpdate(accident, new List<McAccidentDocumentInfo>(), Waiting(accident, doc));

            Assert.Equal("broken", Assert.Single(docs).Title);
        }

        // An accident the server no longer has is handed back as it was, and its waiting documents stay unsent.
        [Fact]
        public void AnAccidentGoneFromTheServerIsKeptAndItsDocumentsStayUnsent()
        {
            var accident = new McAccident { Id = "gone", McId = "a", State = McAccidentState.Start };
            var doc = new McAccidentDocumentInfo { McId = "a", Type = McMaintenanceDocumentType.Report };

            var (_, kept, _) = new McAccidentEditSeq().TryUpdate(accident, new List<McAccidentDocumentInfo>(), Waiting(accident, doc));

            Assert.Same(accident, kept);
            Assert.Empty(DocsOnServer("gone"));
        }
    }
}
