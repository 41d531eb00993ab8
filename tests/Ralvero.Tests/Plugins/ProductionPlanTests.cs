/*
 * Drives the production-plan plug-in's Excel round trip inside the shared viewer fixture. Plans
 * are written through ProductionPlanExcel, with the file dialog answered in advance, then read
 * back through the same dialog path and checked field by field. The constructor first copies the
 * workbook template from the test output into the Resources folder of the viewer directory, where
 * the window's output takes its template. The second test goes through the plug-in's menu action
 * and the window's Read button, and includes a workbook whose start date was cleared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using GalleVio.ProductionPlans;
using Ralvero.Common.Data.EPPlus;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.ProductionPlanPlugin;
using Ralvero.Tests.KMV;
using Ralvero.VALVARIO.KMV;
using Xunit;

namespace Ralvero.Tests.Plugins
{
    /// <summary>
    /// Tests in the "Viewer" collection share one ViewerFixture, and xUnit does not run them in
    /// parallel with each other.
    /// </summary>
    [Collection("Viewer")]
    public class ProductionPlanTests
    {
        private static readonly DateTime Day = new DateTime(2026, 6, 1);
        private readonly ViewerFixture _viewer;

        public ProductionPlanTests(ViewerFixture viewer)
        {
            _viewer = viewer;
            var resources = Directory.CreateDirectory(Path.Combine(viewer.Dir, "Resources")).FullName;
            // Overwrite is true, so a template left by an earlier test is replaced instead of
            // making File.Copy throw.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "ProductionPlanTemplate.xlsm"), Path.Combine(resources, "ProductionPlanTemplate.xlsm"), true);
        }

        /// <summary>
        /// The window's Excel output (from the template next to the viewer, into the file chosen) and its read-back:
        /// the machine, the days (the last one found at the first blank day column), each plan's block and day counts.
        /// </summary>
        [Fact]
        public void WrittenPlansReadBackThroughTheFileDialogs()
        {
            var plans = new ProductionPlanList();
            plans.Config.McId = "PP1";
            plans.Config.DateMin = Day;
            plans.Config.DateMax = Day.AddDays(2);
            // Only the middle day gets a sum entry with a comment, so the read-back shows whether
            // values land on the right day column and not just the first one.
            plans.AddSum(Day.AddDays(1)).Comment = "half day";
            foreach (var (id, count) in new[] { ("P1", 40), ("P2", 15) })
            {
                var plan = new ProductionPlan { Id = id, OrderNo = "O-" + id, PartsName = "Shaft", ProcessName = "OP10", DeliveryDate = Day.AddDays(5), SpareRate = 5, FirstSetupMinute = 30 };
                // Each plan's only count is on Day+1, the same day as the commented sum: P1 gets
                // 40 and P2 gets 15.
                plan.Add(Day.AddDays(1)).PlanCount = count;
                plans.Items.Add(plan);
            }
            var path = Path.Combine(_viewer.Dir, "plan.xlsm");
            var processes = new List<PipeProcessInfo> { new PipeProcessInfo { PartsName = "Shaft", PartsNum = "S-1", ProcessName = "OP10" } };
            using var owner = new Form();
            // Reading Handle creates the window handle, so the form can own the file dialogs
            // without ever being shown.
            _ = owner.Handle;

            // One answer is queued before each call that opens a dialog, one for Write and one for
            // Read.
            ViewerFixture.AnswerFileDialog(path);
            new ProductionPlanExcel().Write(owner, plans, new MachineInfo { McId = "PP1", Name = "Press" }, processes);
            ViewerFixture.AnswerFileDialog(path);
            var read = new ProductionPlanExcel().Read(owner);

            Assert.Equal("PP1", read.Config.McId);
            Assert.Equal((Day, Day.AddDays(2)), (read.Config.DateMin, read.Config.DateMax));
            Assert.Equal("half day", read.GetSum(Day.AddDays(1)).Comment);
            Assert.Equal(new[] { "P1", "P2" }, read.Items.Select(x => x.Id));
            Assert.Equal(new[] { 40, 15 }, read.Items.Select(x => x[Day.AddDays(1)].PlanCount));
            Assert.Equal(Day.AddDays(5), read.Items[1].DeliveryDate);
            // SpareRate goes through a worksheet cell as a double, so it is compared to six
            // decimal places.
            Assert.Equal(5, read.Items[0].SpareRate, 6);
            Assert.Equal(30, read.Items[0].FirstSetupMinute);
            // The process list given to Write shows only in the workbook, so it is checked by
            // opening the file with EPPlus and reading the cell behind PartsNameList.
            ExcelEPPlus.Read(path, book => Assert.Equal("Shaft", new PlanExcelCellReferences(book).PartsNameList.Cell.GetValue("")));
        }

        /// <summary>
        /// The menu item's window reads a written workbook back: each plan's count is the total of its days; a workbook whose
        /// start date is cleared stops with the "no start date" message.
        /// </summary>
        [Fact]
        public void MenuWindowReadsPlanCountsAndStopsWithoutStartDate()
        {
            var plans = new ProductionPlanList();
            plans.Config.DateMin = Day;
            plans.Config.DateMax = Day.AddDays(2);
            foreach (var (id, order, parts, process, counts) in new[] { ("PL-A", "ORD-11", "Gear", "OP10", new[] { 15, 10 }), ("PL-B", "ORD-12", "Shaft", "OP40", new[] { 8 }) })
            {
                var plan = new ProductionPlan { Id = id, OrderNo = order, PartsName = parts, ProcessName = process };
                // The index puts the counts on consecutive days from Day: PL-A gets 15 on Day and
                // 10 on Day+1, a row total of 25, and PL-B gets only 8 on Day.
                foreach (var (count, i) in counts.Select((x, i) => (x, i))) plan.Add(Day.AddDays(i)).PlanCount = count;
                plans.Items.Add(plan);
            }
            var path = Path.Combine(_viewer.Dir, "plans.xlsm");
            var cleared = Path.Combine(_viewer.Dir, "cleared.xlsm");
            using var owner = new Form();
            ViewerFixture.AnswerFileDialog(path);
            new ProductionPlanExcel().Write(owner, plans, new MachineInfo { McId = "PP2", Name = "Gear line" }, new List<PipeProcessInfo>());
            // The cleared workbook is written with plans.xlsm as its template and the start-date
            // cell emptied, which leaves the original file untouched for the first read.
            Assert.True(ExcelEPPlus.Write(cleared, path, book => new PlanExcelCellReferences(book).DaySumDate.Cell.SetValue(null)));
            // Runs the plug-in's single menu action, which opens a ProductionPlanForm; Last takes
            // the newest such form in case earlier ones are still open.
            Program.PluginMng.ViewerPlugins.OfType<ViewerPlugin>().Single().GetMenuItems().Single().Action();
            var form = Application.OpenForms.OfType<ProductionPlanForm>().Last();
            var btnRead = form.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(x => x.Text == "Read");

            ViewerFixture.AnswerFileDialog(path);
            btnRead.PerformClick();
            var rows = form.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>();
            // Each grid row is joined into one string: id, order, parts, process, then the plan
            // count summed over the days.
            Assert.Equal(new[] { "PL-A ORD-11 Gear OP10 25", "PL-B ORD-12 Shaft OP40 8" }, rows.Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));

            ViewerFixture.AnswerFileDialog(cleared);
            // The missing start date comes out of the click as an exception, and its message must
            // equal the plug-in's resource string.
            var ex = Assert.ThrowsAny<Exception>(() => btnRead.PerformClick());
            Assert.Equal(ViewerPlugin.ResStr.Get("ProductionPlanExcel", 2), ex.Message);
            form.Close();
        }
    }
}
