using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.McAccidentStatus;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using GalleVio.TimeBasedMaintenance;
using Newtonsoft.Json.Linq;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Documents;
using Ralvero.VALVARIO.McAccidentStatusPlugin;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Documents;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Forms;
using Xunit;
using Ralvero.Tests.KMV;
using KmvProgram = Ralvero.VALVARIO.KMV.Program;
using ViewerProgram = Ralvero.VALVARIO.ViewerPluginBase.Program;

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

        static T Ctl<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        McAccident OnServer(string id) => _service.SearchDwhMcAccidents(new McAccidentSearchCondition()).Values.Flat().Single(x => x.Id == id);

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

        // The menu item of the plug-in the viewer loaded, with its column titles (a missing string is its own name): a title wider than the 150 px cap is
        // the column's minimum width and keeps it; the list draws, and with all chosen machines shown
        // (the first choice) Add is off.
        [Fact]
        public void MenuItemDrawsTheListWithColumnsWiderThanTheCap()
        {
            _viewer.Server.Store.Put("MachineInfo", "sa", new JObject { ["McId"] = "sa", ["Factory"] = "F2", ["Name"] = "A", ["Enabled"] = true });
            _viewer.Server.Store.Put("MachineInfo", "sb", new JObject { ["McId"] = "sb", ["Factory"] = "F1", ["Name"] = "B", ["Enabled"] = true });
            ((Config)new ViewerPlugin().GetConfig()).SearchCondition.SelectedMcIdList = new List<string> { "sa", "sb" };

            KmvProgram.PluginMng.ViewerPlugins.OfType<ViewerPlugin>().Single().GetMenuItems().Single().Action();

            var form = Application.OpenForms.OfType<McAccidentStatusForm>().Last();
            var table = form.Controls.OfType<McAccidentTableCtrl>().Single();
            Assert.Contains(Ctl<DataGridView>(table, "dgvMcAccidentList").Columns.Cast<DataGridViewColumn>(), x => x.Width > 150);
            Assert.False(Ctl<Button>(table, "btnAddAccident").Enabled);
            form.Close();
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

        // The add form as the list's add button opens it: answered Yes, the accident is saved with the remarks typed and
        // the user's mail address, and it then opens in the edit form for starting.
        [Fact]
        public void TheAddFormSavesAnAccidentThatThenOpensForStarting()
        {
            using var form = new McAccidentAddForm();
            form.Init(new Ralvero.VALVARIO.KMLib.MachineInfo { McId = "new", Name = "Press" }, null);
            var ctrl = Ctl<McAccidentCtrl>(form, "ctrlMcAccident");
            ViewerFixture.WhenShown<McAccidentAddForm>(f =>
            {
                Ctl<TextBox>(ctrl, "tbxRemarks").Text = "noisy";
                ViewerFixture.AnswerMsgBox(MsgBoxButtons.Yes);
                Ctl<Button>(f, "btnOk").PerformClick();
            });

            Assert.Equal(DialogResult.OK, form.ShowDialog());
            var saved = OnServer(ctrl.Item.Id);
            Assert.Equal(("new", "noisy", ViewerProgram.Viewer.Config.UserMailAddress), (saved.McId, saved.Remarks, saved.MaintenanceStaffMailAddress));
            using var edit = new McAccidentEditForm();
            edit.Init(new Ralvero.VALVARIO.KMLib.MachineInfo { McId = "new" }, null, saved, new List<McAccidentDocumentInfo>());
            Assert.Equal(McAccidentCtrlMode.EditableWhenStart, Ctl<McAccidentCtrl>(edit, "ctrlMcAccident").Mode);
        }

        // The edit form's document button opens the accident's document list (the control passes no accident).
        [Fact]
        public void TheEditFormsDocumentButtonOpensTheDocumentList()
        {
            var accident = Add("e", McAccidentState.Started);
            using var form = new McAccidentEditForm();
            form.Init(new Ralvero.VALVARIO.KMLib.MachineInfo { McId = "e" }, null, accident, new List<McAccidentDocumentInfo>());
            var ctrl = Ctl<McAccidentCtrl>(form, "ctrlMcAccident");
            var shown = false;
            ViewerFixture.WhenShown<McAccidentDocumentForm>(f => { shown = true; f.DialogResult = DialogResult.Cancel; });

            try { typeof(McAccidentCtrl).GetMethod("btnDocuments_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ctrl, new object[] { null, EventArgs.Empty }); }
            catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }

            Assert.True(shown);
        }

        [Fact]
        public void CompleteSetsTheStateAndSendsTheDocumentsWaiting()
        {
            var accident = Add("c", McAccidentState.Started);
            var doc = new McAccidentDocumentInfo { McId = "c", Type = McMaintenanceDocumentType.Illustration, Title = "sketch" };

            var (err, done, _) = new McAccidentEditSeq().TryComplete(accident, new List<McAccidentDocumentInfo>(), Waiting(accident, doc));

            Assert.Equal("", err);
            Assert.Equal((McAccidentState.Complete, McAccidentState.Complete), (done.State, OnServer(accident.Id).State));
            Assert.Equal("sketch", Assert.Single(DocsOnServer(accident.Id)).Title);
        }

        // The document list as the list's document button opens it (sent at once): a file picked through "+" is uploaded
        // to the accident, downloaded back with its bytes into the BrokenFix folder, and deleted from the server.
        [Fact]
        public void ADocumentIsUploadedDownloadedAndDeletedThroughTheDocumentList()
        {
            var accident = Add("d", McAccidentState.Started);
            var path = Path.Combine(_viewer.Dir, "photo.png");
            File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
            var condition = new McAccidentDocumentCondition();
            condition.Init(accident, new List<McAccidentDocumentInfo>(), McMaintenanceDocumentFormMode.CanCreate);
            // Mono's file dialog opens on the desktop folder and stops with a message box where there is none.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            ViewerFixture.AnswerFileDialog(path);
            ViewerFixture.WhenShown<McAccidentDocumentForm>(f =>
            {
                f.CreateControlList<Button>().Single(x => x.Text == "+").PerformClick();
                f.DialogResult = DialogResult.OK;
            });

            Assert.True(condition.ShowForm(null, accident: accident));
            var doc = Assert.Single(DocsOnServer(accident.Id));
            Assert.Equal(("d", McMaintenanceDocumentType.Broken, "photo.png"), (doc.McId, doc.Type, doc.Title));
            var seq = new McAccidentDocumentSeq();
            seq.Init(condition, null, null, accident);
            var down = seq.Download(doc, Path.Combine(_viewer.Dir, "down"));
            Assert.Equal(Path.Combine(_viewer.Dir, "down", "BrokenFix", "photo.png"), down);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(down));
            seq.Delete(Assert.Single(seq.GetInfos(McMaintenanceDocumentType.Broken)));
            Assert.Empty(DocsOnServer(accident.Id));
        }

        // The complete button checks the complete stage's required inputs on the accident as edited: the part name cleared
        // is marked (its panel painted), an entered one is not, and declining the confirmation sends nothing.
        [Fact]
        public void ARequiredFieldClearedIsMarkedByTheCompleteCheckAndNothingIsSent()
        {
            var accident = new McAccident
            {
                McId = "r", State = McAccidentState.Started, McPartsName = "pump", McPartsMaker = "Acme", McPartsNo = "P1",
                MaintenanceName = "maint", MaintenanceStaffMailAddress = "a@b", StartDate = DateTime.Today.AddDays(-2),
                EndDate = DateTime.Today, ActualManHours = 2, Money = 100, CurrencySymbol = "$",
            };
            _service.AddMcAccident(accident);
            using var form = new McAccidentEditForm();
            form.Init(new Ralvero.VALVARIO.KMLib.MachineInfo { McId = "r" }, null, accident, new List<McAccidentDocumentInfo>());
            var ctrl = Ctl<McAccidentCtrl>(form, "ctrlMcAccident");
            ViewerFixture.WhenShown<McAccidentEditForm>(f =>
            {
                Ctl<TextBox>(ctrl, "tbxMcPartsName").Text = "";
                ViewerFixture.AnswerMsgBox(MsgBoxButtons.Cancel);
                Ctl<Button>(f, "btnComplete").PerformClick();
                f.DialogResult = DialogResult.Cancel;
            });
            form.ShowDialog();

            Assert.Equal(NoInputDataCheckItem.NoInputColor, Ctl<Control>(ctrl, "pnlMcPartsName").BackColor);
            Assert.NotEqual(NoInputDataCheckItem.NoInputColor, Ctl<Control>(ctrl, "pnlMcPartsMaker").BackColor);
            Assert.Equal(("", McAccidentState.Started), (ctrl.Item.McPartsName, OnServer(accident.Id).State));
        }
    }
}
