using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.McAccidentStatus;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using GalleVio.TimeBasedMaintenance;
using GalleVioServer;
using Newtonsoft.Json.Linq;
using Ralvero.Common.Data;
using Ralvero.Valvario.KMC;
using Ralvero.Valvario.KMC.Plugin;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Plugin;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Documents;
using Ralvero.VALVARIO.McAccidentStatusPlugin;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Documents;
using Ralvero.VALVARIO.ViewerPluginBase;
using Xunit;
using ViewerProgram = Ralvero.VALVARIO.ViewerPluginBase.Program;

namespace Ralvero.Tests.Plugins
{
    [Collection("WinForms")]
    public class McAccidentTests : IDisposable
    {
        /// <summary>The viewer as the plug-in sees it: the server stand-in's service and a fixed machine list.</summary>
        class Viewer : IViewer, IDbManager
        {
            public WebService WebService;
            public List<MachineInfo> Mcs = new List<MachineInfo>();
            public IWebService Service => WebService;
            public IDbManager DbManager => this;
            public (List<MachineInfo> mcInfos, List<string> mcIds) GetAllMcInfosAndFullAccessMcIds(bool enableOnly, bool strokesRefresh) => (Mcs, Mcs.Select(x => x.McId).ToList());
            public void AddChildForm(Form form) { }
            public ServerInfo ServerInfo => throw new NotImplementedException();
            public IViewerConfig Config => throw new NotImplementedException();
            public string ExePath => throw new NotImplementedException();
            public string DocPath => throw new NotImplementedException();
            public string TempPath => throw new NotImplementedException();
            public IList<Ralvero.VALVARIO.KMLib.MenuItem> GetMenuItems() => throw new NotImplementedException();
            public IMachineInfos GetMachineInfos(bool myCompanyOnly) => throw new NotImplementedException();
            public IMachineInfos GetMachineInfos(bool myCompanyOnly, bool forToolMaker, bool enableOnly, bool strokesRefresh, bool addDataDisclosureToMaker) => throw new NotImplementedException();
            public List<MachineInfo> GetMachineInfosAndRefresh() => throw new NotImplementedException();
            public void EditEdgeDevicePosition(IWin32Window owner, EdgeDeviceMngInfo info, double zoom, MapType mapType) => throw new NotImplementedException();
            public void EditEnOceanSensorPosition(IWin32Window owner, EnOceanSensorInfo info, double zoom, MapType mapType) => throw new NotImplementedException();
            public bool GetMcList(out List<MachineInfo> list, bool myCompanyOnly, bool enableOnly, bool strokesRefresh, bool addDataDisclosureToMaker) => throw new NotImplementedException();
            public List<MachineInfo> GetMcList(bool myCompanyOnly, bool enableOnly, bool strokesRefresh = false, bool addDataDisclosureToMaker = false) => throw new NotImplementedException();
        }

        private readonly Server _server;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "acc" + Guid.NewGuid().ToString("N"));
        private readonly WebService _service = new WebService(true, false, "Test", "", default(MachineMajorType), false);
        private readonly Viewer _viewer = new Viewer();
        private readonly IViewer _before = ViewerProgram.Viewer;

        public McAccidentTests()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            _server = new Server(_dir, port);
            _server.Store.Put("Account", "user", new JObject { ["Id"] = "user", ["Password"] = "pw" });
            _server.Start();
            _service.InitIgnoreException("user", "pw", _server.Url);
            _viewer.WebService = _service;
            ViewerProgram.Viewer = _viewer;
        }

        public void Dispose() { ViewerProgram.Viewer = _before; _service.Dispose(); _server.Dispose(); Directory.Delete(_dir, true); }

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
            _viewer.Mcs = new List<MachineInfo>
            {
                new MachineInfo { McId = "a", Company = "A", Factory = "F2", Name = "A" },
                new MachineInfo { McId = "b", Company = "Z", Factory = "F1", Name = "B" },
            };
            var config = (Config)new ViewerPlugin().GetConfig();
            config.SearchCondition.McIdFilterEnabled = true;
            config.SearchCondition.SelectedMcIdList = new List<string> { "a", "b" };
            var open = Add("a", McAccidentState.Start);
            var oldDone = Add("b", McAccidentState.Complete, endDaysAgo: 40);
            var newDone = Add("b", McAccidentState.Complete, endDaysAgo: 5);
            Add("c", McAccidentState.Start);
            _service.AddMcAccidentDocument(new AddMcAccidentDocumentArgs
            {
                DocumentInfo = new McAccidentDocumentInfo { McId = "a", MaintenanceId = open.Id, Type = McMaintenanceDocumentType.Manual },
                Bytes = new byte[] { 1 },
            });

            var seq = new McAccidentStatusSeq();
            seq.ShowForm();
            Assert.True(seq.UpdateAccidentsAndGetMcImages(cancelable: false));
            var items = seq.GetSelectedMcItems();
            Assert.Equal(new[] { "", "b", "a" }, items.Select(x => x.McId));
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
            Assert.Equal(McAccidentState.Started, _service.SearchDwhMcAccidents(new McAccidentSearchCondition()).Values.Single().Single().State);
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
