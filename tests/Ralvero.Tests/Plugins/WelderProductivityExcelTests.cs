/*
 * Writes one welder-productivity result, with only the part column of two selected, to a temporary
 * workbook through WelderProductivityExcel.Output, then reads it back with ExcelEPPlus.Read to
 * check the total sheet's text, hidden column and colour and the result sheet's name and item
 * order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using GalleVio.AzureDb.Plugin;
using Ralvero.Common.Data.EPPlus;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.WelderProductivityPlugin;
using Xunit;

namespace Ralvero.Tests.Plugins
{
    [Collection("WinForms")]
    public class WelderProductivityExcelTests
    {
        /// <summary>A total sheet (unselected columns hidden, values coloured by threshold) and one sheet a result.</summary>
        [Fact]
        public void OutputWritesTotalAndResultSheets()
        {
            var seq = new WelderProductivitySeq();
            var parts = new WelderProductivityColumn { Header = "Parts", DisplayProperty = nameof(WelderProductivityResult.PartsNo) };
            var ct = new WelderProductivityColumn { Header = "CT", DisplayProperty = nameof(WelderProductivityResult.CycleTimeAvg), ValueType = WelderProductivityValueType.CycleTime };
            seq.AllColumns.AddRange(new[] { parts, ct });
            seq.Columns.Add(parts);
            // With a warning limit of 5 and an alarm limit of 10, the average cycle time of 12
            // passes the alarm, so its cell on the total sheet must be red.
            seq.Thresholds[WelderProductivityValueType.CycleTime] = new WelderProductivityThreshold { Warning = 5, Alarm = 10 };
            var result = new WelderProductivityResult { PartsNo = "P1", ProcessName = "W", CycleTimeAvg = 12 };
            foreach (OperationType op in Enum.GetValues(typeof(OperationType))) result.OperationTimes[op] = 1;
            // Items go in with the later date first, so keeping insertion order would put 0.5
            // where 0.6 is expected.
            result.Items.Add(new WelderProductivityItem { StartDate = new DateTime(2026, 1, 2), RunningTime = 8, ArcTimeRate = 0.5 });
            result.Items.Add(new WelderProductivityItem { StartDate = new DateTime(2026, 1, 1), RunningTime = 9, ArcTimeRate = 0.6 });
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");

            new WelderProductivityExcel(new WelderProductivityResults { result }, seq, path).Output();

            ExcelEPPlus.Read(path, book =>
            {
                Assert.Equal(2, book.Worksheets.Count);
                var total = book.Worksheets.First();
                Assert.Equal("P1", total.Cells[2, 1].Text);
                // CT is in AllColumns but not in Columns and is not a detail column, so it is
                // written but hidden.
                Assert.True(total.Column(2).Hidden);
                // The fill colour comes back as an ARGB hex string, and masking both sides with
                // 0xFFFFFF drops alpha so only RGB is compared.
                Assert.Equal(Color.Red.ToArgb() & 0xFFFFFF, Convert.ToInt32(total.Cells[2, 2].Style.Fill.BackgroundColor.Rgb, 16) & 0xFFFFFF);
                var sheet = book.Worksheets.Last();
                // The result sheet's name joins part number and process name with an underscore.
                Assert.Equal("P1_W", sheet.Name);
                // Items are sorted by start date: the Jan 1 item (arc time rate 0.6) comes first.
                Assert.Equal(0.6, sheet.Cells[26, sheet.Dimension.End.Column - 1].GetValue<double>());
            });
            File.Delete(path);
        }
    }
}
