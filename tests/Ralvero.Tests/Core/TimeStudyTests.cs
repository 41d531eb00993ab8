using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.Work;
using Xunit;

namespace Ralvero.Tests.Core
{
    [Collection("WinForms")]
    public class TimeStudyTests : IDisposable
    {
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ts" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>A written study file: rows (page, row, No, tool number or null, cut min, non-cut min) at the study sheet's places
        /// (No in column 2, tool in 3, times in 19 and 20; pages side by side, 25 columns each).</summary>
        private string Study(string name, params (int page, int row, int no, int? tool, double cut, double notCut)[] rows)
        {
            var path = Path.Combine(_dir, name);
            using (var package = new ExcelPackage())
            {
                var sheet = package.Workbook.Worksheets.Add("Study");
                foreach (var r in rows)
                {
                    var c = (r.page - 1) * 25;
                    sheet.Cells[r.row, 2 + c].Value = r.no;
                    if (r.tool == null) continue;
                    sheet.Cells[r.row, 3 + c].Value = r.tool;
                    sheet.Cells[r.row, 19 + c].Value = r.cut;
                    sheet.Cells[r.row, 20 + c].Value = r.notCut;
                }
                package.SaveAs(new FileInfo(path));
            }
            return path;
        }

        // Reading a time study back: every numbered file of the study (name_Path1_n) is read, page after page, and the cut and
        // non-cut minutes of each tool number are summed over rows, pages and files; the list sorts by total, largest first.
        [Fact]
        public void AStudysFilesAreSummedByToolNumber()
        {
            var rows = Enumerable.Range(0, 34).Select(i => (1, 21 + i, i + 1, (int?)null, 0.0, 0.0)).ToList();
            rows[0] = (1, 21, 1, 5, 1.0, 0.5);
            rows[33] = (1, 54, 34, 7, 2.0, 0);
            rows.Add((2, 4, 35, 5, 3.0, 1.0));
            var first = Study("A_Path1_1.xlsx", rows.ToArray());
            Study("A_Path1_2.xlsx", (1, 21, 1, 7, 1.5, 0));
            Study("A_Path10_1.xlsx", (1, 21, 1, 9, 9, 9));

            var study = new TimeStudyDictionary(first);

            Assert.Equal(new[] { 5, 7 }, study.SortedList().Select(x => x.Key));
            Assert.Equal((4.0, 1.5), (study[5].Times[TimeAggregateType.Cut], study[5].Times[TimeAggregateType.NotCut]));
            Assert.Equal(3.5, study[7].SumTime);
        }

        // A tool span is averaged over its real-work samples only: of five samples 250 ms apart the first three are cutting,
        // the last two idling, so those two are left out of the averages (SubCount) and of the feed length ((0,0) (3,4) (6,8): 10 mm).
        [Fact]
        public void AToolSpanIsAveragedOverItsRealWorkSamples()
        {
            var t0 = new DateTime(2024, 1, 1, 8, 0, 0);
            var path = new PathResult { BeginDate = t0, EndDate = t0.AddMilliseconds(1250), TrendInterval = 250 };
            path.Trends[CutResultTrendType.FAve].AddRange(new float[] { 100, 200, 300, 900, 900 });
            path.Trends[CutResultTrendType.NotCutTime].AddRange(new float[] { 1, 2, 3, 9, 9 });
            path.Trends[CutResultTrendType.PosX].AddRange(new float[] { 0, 3, 6, 100, 200 });
            path.Trends[CutResultTrendType.PosY].AddRange(new float[] { 0, 4, 8, 100, 200 });
            path.Trends[CutResultTrendType.PosZ].AddRange(new float[] { 0, 0, 0, 0, 0 });
            var result = new CutResult { BeginDate = t0, EndDate = path.EndDate };
            result.PathResults[0] = path;
            var opes = new Operations();
            opes.AddPath(0);
            opes.PathItems[0][t0.Date] = new List<Operation>
            {
                new Operation { BeginDate = t0, EndDate = t0.AddMilliseconds(600), Type = OperationType.Cutting },
                new Operation { BeginDate = t0.AddMilliseconds(600), EndDate = t0.AddMilliseconds(1250), Type = OperationType.Idling },
            };

            var avg = TimeStudyFile.GetAvgList(new ToolSpan { ToolNo = 1, BeginDate = t0, EndDate = path.EndDate }, result, opes, 0, out var feed);

            Assert.Equal((200.0, 2.0), (avg[CutResultTrendType.FAve], avg[CutResultTrendType.NotCutTime]));
            Assert.Equal(2, TimeStudyFile.SubCount);
            Assert.Equal(0.01, feed, 6);
        }

        // A file of the study that is no workbook fails the whole read.
        [Fact]
        public void AnUnreadableFileFailsTheStudy()
        {
            var first = Study("B_Path1_1.xlsx", (1, 21, 1, 5, 1.0, 0.5));
            File.WriteAllText(Path.Combine(_dir, "B_Path1_2.xlsx"), "not a workbook");
            Assert.ThrowsAny<Exception>(() => new TimeStudyDictionary(first));
        }
    }
}
