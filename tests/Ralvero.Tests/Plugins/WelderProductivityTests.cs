/*
 * Writes three results of one part and process through WelderProductivityExcel and reads the
 * workbook back to check threshold direction, uncoloured value types, detail-column visibility and
 * numbered sheet names.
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
    /// <summary>Rules of the total sheet (the output itself: WelderProductivityExcelTests).</summary>
    [Collection("WinForms")]
    public class WelderProductivityTests
    {
        /// <summary>
        /// Parses the fill colour as hex ARGB and masks off alpha, leaving 0xRRGGBB to compare with
        /// Color.ToArgb() &amp; 0xFFFFFF.
        /// </summary>
        private static int Rgb(OfficeOpenXml.ExcelRange cell) => Convert.ToInt32(cell.Style.Fill.BackgroundColor.Rgb, 16) & 0xFFFFFF;

        /// <summary>
        /// An arc-time rate is bad below its limits (a cycle time above them), a value type without thresholds stays white,
        /// an unselected detail column stays visible, and results of the same part and process get sheets of their own.
        /// </summary>
        [Fact]
        public void ThresholdDirectionsDetailColumnsAndSheetNames()
        {
            var seq = new WelderProductivitySeq();
            // The column displays CycleTimeAvg but is judged as an ArcTimeRate, so each result's
            // CycleTimeAvg (0.5, 0.3, 0.7) meets the rate thresholds.
            var rate = new WelderProductivityColumn { Header = "Rate", DisplayProperty = nameof(WelderProductivityResult.CycleTimeAvg), ValueType = WelderProductivityValueType.ArcTimeRate };
            var ct = new WelderProductivityColumn { Header = "Weld", DisplayProperty = "Weld", CycleTimeOperationType = OperationType.WELD, ValueType = WelderProductivityValueType.CycleTime, IsDetail = true };
            seq.AllColumns.AddRange(new[] { rate, ct });
            seq.Columns.Add(rate);
            // Warning 0.6 above alarm 0.4 makes lower values worse: 0.5 between them is yellow,
            // 0.3 under 0.4 is red, 0.7 over 0.6 stays white.
            seq.Thresholds[WelderProductivityValueType.ArcTimeRate] = new WelderProductivityThreshold { Warning = 0.6, Alarm = 0.4 };
            var results = new WelderProductivityResults();
            foreach (var arc in new[] { 0.5, 0.3, 0.7 })
            {
                var result = new WelderProductivityResult { PartsNo = "P1", ProcessName = "W", CycleTimeAvg = arc };
                foreach (OperationType op in Enum.GetValues(typeof(OperationType))) result.OperationTimes[op] = 1;
                result.Items.Add(new WelderProductivityItem { StartDate = new DateTime(2026, 1, 1), RunningTime = 8 });
                results.Add(result);
            }
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");

            new WelderProductivityExcel(results, seq, path).Output();

            ExcelEPPlus.Read(path, book =>
            {
                var total = book.Worksheets.First();
                Assert.Equal(new[] { Color.Yellow, Color.Red, Color.White }.Select(x => x.ToArgb() & 0xFFFFFF), new[] { 2, 3, 4 }.Select(r => Rgb(total.Cells[r, 1])));
                // No threshold is set for CycleTime, so the Weld cell stays white.
                Assert.Equal(Color.White.ToArgb() & 0xFFFFFF, Rgb(total.Cells[2, 2]));
                // Weld is absent from Columns yet shown, because IsDetail is set.
                Assert.False(total.Column(2).Hidden);
                // Skip(1) passes over the total sheet; the second and third sheets for the same
                // part and process take (2) and (3).
                Assert.Equal(new[] { "P1_W", "P1_W(2)", "P1_W(3)" }, book.Worksheets.Skip(1).Select(x => x.Name));
            });
            File.Delete(path);
        }
    }
}
