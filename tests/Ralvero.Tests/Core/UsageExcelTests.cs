/*
 * Tests three server-backed exports and searches: the login statistics workbook, the user
 * operation grid workbook and the unusual PC-off history search. Each test first puts JSON records
 * into the server store kept by ServerAppBase, then runs the code under test, then checks the
 * result. Workbooks are written under the base class's Dir and reopened through Read to check cell
 * text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.UnusualPcOffHistories;
using Xunit;

namespace Ralvero.Tests.Core
{
    /// <summary>
    /// xUnit runs tests that share a collection one after another, so this test's DataGridView
    /// never runs alongside another test in the WinForms collection.
    /// </summary>
    [Collection("WinForms")]
    public class UsageExcelTests : ServerAppBase
    {
        /// <summary>
        /// The package is disposed as soon as the callback returns, so every value must be read
        /// inside the callback. The callbacks return 0 only because Func needs a result.
        /// </summary>
        private static T Read<T>(string path, Func<ExcelWorkbook, T> read)
        {
            using (var package = new ExcelPackage(new FileInfo(path))) return read(package.Workbook);
        }

        /// <summary>
        /// Every record gets account "a1" and DataGetCount 1, so the monthly checks can predict the
        /// account column and the per-PC sums.
        /// </summary>
        private void PutUsage(string id, DateTime date, string pc, string name, int logins, double minutes) =>
            Server.Store.Put("UsageInfo", id, JObject.FromObject(new UsageInfo { Date = date, PcName = pc, Account = "a1", Name = name, LoginCount = logins, LoginTime = minutes, DataGetCount = 1 }));

        // The login statistics' Excel (LoginAggregateForm): the usage records from the server go to a daily sheet as they are
        // and to a monthly sheet summed a PC a month under the newest record's names, each month a block with its own header.
        [Fact]
        public void TheUsageRecordsGoToAMonthlyAndADailySheet()
        {
            // The records are put out of date order (5th, 20th, 10th), so the daily sheet's order
            // checks the export's own sort.
            PutUsage("1", new DateTime(2024, 1, 5), "pc1", "Old name", 2, 30);
            PutUsage("2", new DateTime(2024, 1, 20), "pc1", "New name", 3, 10);
            PutUsage("3", new DateTime(2024, 1, 10), "pc2", "Other", 1, 5);
            PutUsage("4", new DateTime(2024, 2, 1), "pc1", "New name", 4, 60);
            var path = Path.Combine(Dir, "usage.xlsx");

            // Returns true once the workbook is written.
            Assert.True(UsageInfoExcel.OutputExcel(Service.GetUsageInfos(), path));

            Read(path, wb =>
            {
                var month = wb.Worksheets["Monthly"];
                // Each month block is a title row, a header row and one row per PC. January uses
                // rows 1 to 4, row 5 stays blank, and February starts at row 6.
                Assert.Equal("Monthly User Statistics for 2024/01", month.Cells[1, 1].Text);
                Assert.Equal(("Account", "Login Count"), (month.Cells[2, 1].Text, month.Cells[2, 10].Text));
                // pc1's two January records sum to 2+3=5 logins and 30+10=40 minutes, and column
                // 12 reads 2. The name is the one on the 20 January record, not the earlier "Old
                // name".
                Assert.Equal(new[] { "a1", "New name", "pc1", "5", "40", "2" }, new[] { 1, 2, 3, 10, 11, 12 }.Select(c => month.Cells[3, c].Text));
                Assert.Equal(("pc2", "1"), (month.Cells[4, 3].Text, month.Cells[4, 10].Text));
                Assert.Equal("", month.Cells[5, 1].Text);
                Assert.Equal("Monthly User Statistics for 2024/02", month.Cells[6, 1].Text);
                Assert.Equal("4", month.Cells[8, 10].Text);
                var day = wb.Worksheets["Daily"];
                // The daily sheet keeps one row per record in date order under a header on row 2,
                // so the 5 January row still shows "Old name".
                Assert.Equal(("Date", "2024/01/05", "2024/01/10", "2024/01/20"), (day.Cells[2, 1].Text, day.Cells[3, 1].Text, day.Cells[4, 1].Text, day.Cells[5, 1].Text));
                Assert.Equal("Old name", day.Cells[3, 3].Text);
                return 0;
            });
            // A path in a directory that does not exist gives false rather than an exception.
            Assert.False(UsageInfoExcel.OutputExcel(Service.GetUsageInfos(), Path.Combine(Dir, "missing", "x.xlsx")));
        }

        // The user operations' Excel: the grid as shown (header first), with the machine column replaced by each row's
        // machines one a line.
        [Fact]
        public void TheUserOperationGridGoesToExcelWithItsMachinesOneALine()
        {
            // The hidden column is there to show that invisible columns are left out of the
            // workbook.
            using (var dgv = new DataGridView())
            {
                dgv.Columns.Add("User", "User");
                dgv.Columns.Add("Mc", "Machines");
                dgv.Columns.Add("Hidden", "Hidden");
                dgv.Columns["Hidden"].Visible = false;
                // The grid's Machines texts "2" and "0" are replaced in the output by the lists
                // passed to DgvToExcel.
                dgv.Rows.Add("u1", "2", "x");
                dgv.Rows.Add("u2", "0", "y");
                var path = Path.Combine(Dir, "ope.xlsx");

                // The lists line up with the grid rows by position, and the final 1 is the
                // zero-based index of the Machines column, whose cells are the ones replaced.
                Assert.True(UserOperationExcelSeq.DgvToExcel(path, dgv, new List<List<string>> { new List<string> { "mc1", "mc2" }, new List<string>() }, 1));

                Read(path, wb =>
                {
                    var sheet = wb.Worksheets.First();
                    Assert.Equal(new[] { "User", "Machines", "u1", "mc1\nmc2", "u2", "" },
                        new[] { sheet.Cells[1, 1], sheet.Cells[1, 2], sheet.Cells[2, 1], sheet.Cells[2, 2], sheet.Cells[3, 1], sheet.Cells[3, 2] }.Select(x => x.Text));
                    // Wrapping is what makes the "\n" between machines show as separate lines in
                    // the cell.
                    Assert.True(sheet.Cells[2, 2].Style.WrapText);
                    Assert.Null(sheet.Cells[1, 3].Value);
                    return 0;
                });
                // Passing fewer machine lists than grid rows makes the export return false.
                Assert.False(UserOperationExcelSeq.DgvToExcel(path, dgv, new List<List<string>>(), 1));
            }
        }

        // The unusual PC-off history: the search brings the records of the machines chosen, and the machines chosen are looked
        // up among the server's machines (an unknown id is dropped).
        [Fact]
        public void TheUnusualPcOffSearchTakesTheChosenMachines()
        {
            // Only machines stored under MachineInfo can be resolved, so "gone" below has nothing
            // to match.
            Server.Store.Put("MachineInfo", "mc1", new JObject { ["McId"] = "mc1", ["Name"] = "M1" });
            Server.Store.Put("MachineInfo", "mc2", new JObject { ["McId"] = "mc2", ["Name"] = "M2" });
            Server.Store.Put("UnusualPcOff", "o1", new JObject { ["McId"] = "mc1" });
            Server.Store.Put("UnusualPcOff", "o2", new JObject { ["McId"] = "mc2" });
            Server.Store.Put("UnusualPcOff", "o3", new JObject { ["McId"] = "mc1" });
            var seq = new UnusualPcOffHistorySeq();
            seq.Condition.McIds.AddRange(new[] { "mc1", "gone" });

            // Records o1 and o3 belong to mc1, giving the two items. o2 belongs to mc2, which was
            // not chosen.
            seq.Refresh();

            Assert.Equal(2, seq.Items.Count);
            Assert.Equal(new[] { "M1" }, seq.GetSelectedMcInfos().Select(x => x.Name));
            Assert.Null(seq.GetMcInfo("gone"));
        }
    }
}
