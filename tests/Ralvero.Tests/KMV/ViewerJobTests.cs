using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using Newtonsoft.Json.Linq;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMV;
using Ralvero.VALVARIO.KMV.DataSources;
using Ralvero.VALVARIO.KMV.Forms;
using Xunit;

namespace Ralvero.Tests.KMV
{
    /// <summary>The viewer's own jobs, run in the started viewer against the server stand-in.</summary>
    [Collection("Viewer")]
    public class ViewerJobTests
    {
        readonly ViewerFixture _viewer;
        public ViewerJobTests(ViewerFixture viewer) { _viewer = viewer; }

        static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);

        /// <summary>The history search of the kind opened as its menu item opens it, searched with the user's saved date range
        /// (which the window copies into its editor) once its rows are bound.</summary>
        internal static HistoryDataSearchForm Search(MessageType type, DateTime from, DateTime to)
        {
            var condition = (SearchConditionBase)Program.EditedConfig.Searchs[type];
            (condition.FromDate, condition.ToDate) = (from, to);
            HistoryDataSearchForm.Show(new List<MessageType> { type });
            var form = Program.MainForm.MdiChildren.OfType<HistoryDataSearchForm>().Last();
            Field<Button>(form, "btnUpdate").PerformClick();
            var until = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < until && Field<DataGridView>(form, "dgv").Rows.Count == 0) Application.DoEvents();
            return form;
        }

        // The process-end history as its menu item opens it: the process ends of the saved date range are found and shown in the
        // process-end columns, each row with its machine.
        [Fact]
        public void TheHistorySearchFindsTheProcessEndsOfTheDateRange()
        {
            _viewer.Server.Store.Put("ProcessEnd", "in", new JObject { ["McId"] = "mc-in", ["StartDate"] = new DateTime(2026, 3, 2, 8, 0, 0), ["WorkPartsNo"] = "P-1" });
            _viewer.Server.Store.Put("ProcessEnd", "out", new JObject { ["McId"] = "mc-out", ["StartDate"] = new DateTime(2026, 5, 2, 8, 0, 0), ["WorkPartsNo"] = "P-2" });

            using var form = Search(MessageType.ProcessEnd, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));

            var dgv = Field<DataGridView>(form, "dgv");
            var row = (ProcessEndColumns)dgv.Rows.Cast<DataGridViewRow>().Single().DataBoundItem;
            Assert.Equal(("P-1", "mc-in"), (row.WorkPartsNo, row.McId));
            Assert.Equal(new[] { "StartDate", "WorkPartsNo" }, dgv.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).Select(x => x.DataPropertyName));
        }

        // Clearing the process-end conditions turns a saved tool-id filter off: the next search finds the process ends of every tool.
        [Fact]
        public void ClearingTheProcessEndConditionsTurnsTheToolIdFilterOff()
        {
            foreach (var tool in new[] { "tid-1", "tid-2" })
                _viewer.Server.Store.Put("ProcessEnd", "clr-" + tool, new JObject { ["McId"] = "mc-clr", ["StartDate"] = DateTime.Today, ["ToolId"] = tool, ["WorkPartsNo"] = tool });
            var saved = (ProcessEndSearchCondition)Program.EditedConfig.Searchs[MessageType.ProcessEnd];
            (saved.ToolIdFilterEnabled, saved.SelectedToolIdList) = (true, new List<string> { "tid-1" });
            using var form = Search(MessageType.ProcessEnd, DateTime.Today, DateTime.Today);
            var dgv = Field<DataGridView>(form, "dgv");
            List<string> Shown() => dgv.Rows.Cast<DataGridViewRow>().Select(x => (ProcessEndColumns)x.DataBoundItem).Where(x => x.McId == "mc-clr").Select(x => x.WorkPartsNo).OrderBy(x => x).ToList();
            Assert.Equal(new[] { "tid-1" }, Shown());

            ViewerFixture.AnswerMsgBox(MsgBoxButtons.OK);
            Field<Button>(form, "btnReset").PerformClick();
            Field<Button>(form, "btnUpdate").PerformClick();
            var until = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < until && Shown().Count < 2) Application.DoEvents();
            var shown = Shown();
            form.Close();
            (saved.ToolIdFilterEnabled, saved.SelectedToolIdList) = (false, null);

            Assert.Equal(new[] { "tid-1", "tid-2" }, shown);
        }

        // The welding-condition and tooling-list histories as their menu items open them: the records of the kind are found and shown
        // in the kind's column, each row with its machine.
        [Theory]
        [InlineData(MessageType.WeldingCondition, "StartDate")]
        [InlineData(MessageType.ToolingList, "ToolName")]
        public void TheWeldingConditionAndToolingSearchesShowTheirRecords(MessageType type, string column)
        {
            var records = new[] { "mc-w1", "mc-w2" }.Select((mc, i) => new JObject { ["McId"] = mc, ["StartDate"] = new DateTime(2026, 4, 2 + i, 8, 0, 0), ["ToolName"] = "T-" + i }).ToList();
            records.ForEach(x => _viewer.Server.Store.Put(type.ToString(), (string)x["McId"], x));
            // The two welding kinds' editor parts share one condition, which takes the latest kind's saved search last.
            var latest = (SearchConditionBase)Program.EditedConfig.Searchs[MessageType.LatestWeldingCondition];
            (latest.FromDate, latest.ToDate) = (new DateTime(2026, 4, 1), new DateTime(2026, 4, 30));

            using var form = Search(type, new DateTime(2026, 4, 1), new DateTime(2026, 4, 30));

            var dgv = Field<DataGridView>(form, "dgv");
            var shown = dgv.Columns.Cast<DataGridViewColumn>().Single(x => x.Visible);
            Assert.Equal(column, shown.DataPropertyName);
            Assert.Equal(records.Select(x => ((string)x["McId"], x[column].ToObject<object>())),
                dgv.Rows.Cast<DataGridViewRow>().Select(x => (((Ralvero.VALVARIO.KMV.Columns.IMcColumns)x.DataBoundItem).McId, x.Cells[shown.Index].Value)));
        }

        // The histories the menu items open under the editor's kinds (stops in a program and error stops, the operation
        // aggregate, power on/off, chip changes, production volumes, indicator data) and the alarms, AI alarms, process starts and
        // cutting conditions: the records of the kind are found and shown, in the kind's date column.
        [Theory]
        [InlineData(MessageType.Alarm, "Alarm", "StartDate")]
        [InlineData(MessageType.AiAlarm, "AiAlarm", "StartDate")]
        [InlineData(MessageType.CuttingCondition, "CuttingCondition3", "ProcessBeginDate")]
        [InlineData(MessageType.AnonymousCuttingCondition, "CuttingCondition3", "ProcessBeginDate")]
        [InlineData(MessageType.ProcessStart, "ProcessStart", "StartDate")]
        [InlineData(MessageType.ProcessPause, "ProcessPause", "StartDate")]
        [InlineData(MessageType.ProcessStop, "ProcessStop", "StartDate")]
        [InlineData(MessageType.Aggregate, "Aggregate", "AggregateFrom")]
        [InlineData(MessageType.McPowerOnOff, "MeasStartEnd", "StartDate")]
        [InlineData(MessageType.CuttingChipsChange, "CuttingChipsChange", "Date")]
        [InlineData(MessageType.ProductionVolume, "ProductionVolume", "Date")]
        [InlineData(MessageType.McIndicatorData, "McIndicatorData", "Date")]
        public void TheHistoriesShowTheRecordsOfTheirKind(MessageType type, string kind, string date)
        {
            // Days of the kind's own, as two kinds read the cutting conditions.
            var day = new DateTime(2026, 8, 1).AddDays(3 * (int)type);
            var dates = new[] { day.AddHours(8), day.AddHours(32) };
            foreach (var d in dates) _viewer.Server.Store.Put(kind, type + d.Ticks.ToString(), new JObject { ["McId"] = "mc-h", [date] = d });
            // The cutting conditions' editor parts share one condition, which takes the latest kind's saved search last.
            var latest = (SearchConditionBase)Program.EditedConfig.Searchs[MessageType.LatestCuttingCondition];
            (latest.FromDate, latest.ToDate) = (day, day.AddDays(2));

            using var form = Search(type, day, day.AddDays(2));

            var dgv = Field<DataGridView>(form, "dgv");
            var column = dgv.Columns.Cast<DataGridViewColumn>().Single(x => x.Visible && x.DataPropertyName == date);
            Assert.Equal(dates.Cast<object>(), dgv.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[column.Index].Value));
        }

        /// <summary>A 4 x 3 photo file &lt;photoId&gt;.png of the machine on the server.</summary>
        void PutPhotoFile(string mcId, string photoId)
        {
            using var bmp = new System.Drawing.Bitmap(4, 3);
            using var png = new MemoryStream();
            bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            _viewer.Server.Store.Put("PhotoFile", photoId, JObject.FromObject(new { McId = mcId, PhotoId = photoId, IsDriveRecorder = false, FileName = photoId + ".png", Bytes = png.ToArray() }));
        }

        // The photo history as its menu item opens it: the photos on the server are bound to the grid, the selected row's photo is
        // shown beside it, and the export puts every photo found into the zip named in the save dialog.
        [Fact]
        public void ThePhotoSearchShowsAndExportsThePhotosFound()
        {
            foreach (var id in new[] { "ph1", "ph2" })
            {
                _viewer.Server.Store.Put("Photo", id, new JObject { ["Id"] = id, ["McId"] = "mc-" + id });
                PutPhotoFile("mc-" + id, id);
            }
            using var form = Search(MessageType.Photo, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28));
            var dgv = Field<DataGridView>(form, "dgv");
            Assert.Equal(new[] { "ph1", "ph2" }, dgv.Rows.Cast<DataGridViewRow>().Select(x => ((PhotoColumns)x.DataBoundItem).PhotoId));

            dgv.Rows[1].Selected = true;
            var image = Field<Ralvero.Common.UI.ImageView>(Field<HistoryDataSearchImageView>(form, "imageView"), "captireImageView");
            var until = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < until && image.Image == null) Application.DoEvents();
            Assert.Equal(new System.Drawing.Size(4, 3), image.Image?.Size);

            var zip = Path.Combine(App.TempDir, "photos.zip");
            ViewerFixture.AnswerFileDialog(zip);
            Field<ToolStripMenuItem>(form, "PhotoExportMenu").PerformClick();
            using var entries = System.IO.Compression.ZipFile.OpenRead(zip);
            Assert.Equal(new[] { "ph1.png", "ph2.png" }, entries.Entries.Select(x => x.FullName).OrderBy(x => x));
        }

        // The image judgement history as its menu item opens it: its refresh work loads the shown row's photo into the grid.
        [Fact]
        public void TheImageJudgeSearchLoadsThePhotoOfTheShownRow()
        {
            foreach (var id in new[] { "j1", "j2" })
            {
                _viewer.Server.Store.Put("ImageJudge", id, new JObject { ["Id"] = id, ["McId"] = "mc-" + id, ["PhotoId"] = "p" + id });
                PutPhotoFile("mc-" + id, "p" + id);
            }
            using var form = Search(MessageType.ImageJudge, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
            var row = (ImageJudgeColumns)Field<DataGridView>(form, "dgv").Rows[0].DataBoundItem;
            var until = DateTime.Now.AddSeconds(15);
            while (DateTime.Now < until && row.CaptireImageIsDefault) Application.DoEvents();
            Assert.Equal(new System.Drawing.Size(4, 3), row.CaptireImage?.Size);
        }

        // The machine position editor registers the pin, finds it again, and deletes it.
        [Fact]
        public void TheMachinePositionIsRegisteredReadAndDeleted()
        {
            var mc = new MachineInfo { McId = "mc-pos", Name = "M1" };
            new McPositionEditSeq(mc).Register(new LatLng { Lat = 35.1, Lng = 136.9 });

            var seq = new McPositionEditSeq(mc);
            seq.Reset();
            Assert.Equal((35.1, 136.9), (seq.LatLng.Lat, seq.LatLng.Lng));

            seq.Delete();
            seq.Reset();
            Assert.False(seq.LatLng.IsValid);
        }
    }
}
