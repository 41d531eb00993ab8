/*
 * Tests of the extension methods: string parsing and formatting, ranges and list helpers,
 * fixed-size wrappers, binary search over date spans, the Switch chain, EnumInfo reading KeyValue
 * attributes, and an Excel round trip through EPPlus. Most asserts pin one conversion or one edge
 * case each; the Excel test writes a workbook with a value, a renamed sheet and a pie chart, then
 * reads it back and inspects the chart XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Xunit;

namespace Ralvero.Tests.Common.MixIns {
    public class MixInRuleTests {
        [Fact]
        public void StringConversions() {
            // Hours above 24 carry into days, and ToHHMMSSFFF writes total hours back, so 1 day 1
            // hour becomes 25 again.
            Assert.Equal(new TimeSpan(1, 1, 2, 3, 450), "25:02:03.450".ToTimeSpan());
            Assert.Equal("25:02:03.450", new TimeSpan(1, 1, 2, 3, 450).ToHHMMSSFFF());
            // Unparsable text gives the fallback passed in; "abc" gives -7 the same way.
            Assert.Equal(TimeSpan.Zero, "x".ToTimeSpan(TimeSpan.Zero));
            Assert.Equal(-7, "abc".ToInt(-7));
            // A thousands separator is accepted.
            Assert.Equal(1234, "1,234".ToInt());
            Assert.Equal(1.5, "1.5".ToDbl(0));
            // "yes" is not recognized and gives null, while "0" gives false.
            Assert.Null("yes".ToNullableBool());
            Assert.False("0".ToNullableBool());
            // Hex pairs separated by '-' are read without regard to case.
            Assert.Equal(new byte[] { 0x0A, 0xFF }, "0A-ff".HexStrToBytes());
            // The placeholders are filled with the arguments, then evaluated: 3 × 2 + 1 = 7.
            Assert.Equal(7.0, StringMixIn.Calc<double>("{0} * 2 + {1}", 3, 1));
            // Names from the dictionary are replaced whether bracketed or not: 2.0 × 3 = 6.
            Assert.Equal(6.0, "[a] * b".CalcByDictionary<double>(new Dictionary<string, object> { { "a", 2.0 }, { "b", 3 } }));
            // Splits at the first '?' only, leaving the rest whole.
            Assert.Equal(Tuple.Create("a", "b?c"), "a?b?c".SplitTwo('?'));
        }

        [Fact]
        public void RangesAndLists() {
            var range = new Range<int>(1, 20);
            // ValidateValue clamps a value into the range: 25 becomes 20 and -3 becomes 1.
            Assert.Equal(20, range.ValidateValue(25));
            Assert.Equal(1, range.ValidateValue(-3));
            Assert.False(range.Contains(21));
            // Steps of 5 from 5 to 15, both ends included.
            Assert.Equal(new List<int> { 5, 10, 15 }, Range.New(5, 15, 5).GetValues());
            Assert.Equal(new List<double> { -0.5, 0.5, 1.5 }, List.FromRange(-0.5, 2 - 0.5));
            // Three values spaced evenly on a log scale from 1 to 100; rounding removes
            // floating-point error.
            Assert.Equal(new[] { 1.0, 10.0, 100.0 }, Range.New(1.0, 100.0).GetLogValues(3).Select(x => Math.Round(x, 6)));
            Assert.Equal(1.5f, new Range<float>(1, 2).Center);

            var list = new List<string> { "a" };
            // Resize grows with the factory, given each new index (1 and 2), and shrinks by
            // cutting from the end, where the factory is not needed.
            list.Resize(3, i => "n" + i);
            Assert.Equal(new[] { "a", "n1", "n2" }, list);
            list.Resize(1, null);
            Assert.Equal(new[] { "a" }, list);
            Assert.Equal("z", list.ValueOrDefault(5, "z"));

            // The fixed wrapper lets existing items be set but refuses Add.
            var fixedList = new List<int> { 1, 2 }.AsFixed();
            fixedList[1] = 5;
            Assert.Throws<NotSupportedException>(() => ((ICollection<int>)fixedList).Add(3));
            var fixedDic = new OneBasedList<double>(new[] { 0.0, 0.0 }).AsFixed();
            // OneBasedList numbers its two items 1 and 2, so key 2 can be set and key 3 throws.
            fixedDic[2] = 1.5;
            Assert.Throws<KeyNotFoundException>(() => fixedDic[3] = 1);

            var spans = new List<DateTimeRange> { new DateTimeRange(new DateTime(2024, 1, 1), new DateTime(2024, 1, 2)), new DateTimeRange(new DateTime(2024, 1, 3), new DateTime(2024, 1, 4)) };
            // The date inside the second span finds that span; a date in the gap between the spans
            // finds none.
            Assert.Same(spans[1], spans.FindByBinarySearch(new DateTime(2024, 1, 3, 12, 0, 0)));
            Assert.Null(spans.FindByBinarySearch(new DateTime(2024, 1, 2, 12, 0, 0)));
        }

        [Fact]
        public void SwitchTakesFirstMatchAndSharedCases() {
            // The first matching case wins: Case(1) with no result shares the result of Case(2),
            // 20 matches "> 10" before Case(20), and 200 matches "> 100" first.
            string Name(int v) => v.Switch()
                .Case(1)
                .Case<string>(2, "one or two")
                .Case(x => x > 100, x => "huge " + x)
                .Case(x => x > 10, "big")
                .Case(20, "never")
                .Default("other");
            Assert.Equal("one or two", Name(1));
            Assert.Equal("one or two", Name(2));
            Assert.Equal("big", Name(20));
            Assert.Equal("huge 200", Name(200));
            Assert.Equal("other", Name(5));
            // Exception() throws when no case matched: 3 matches none.
            Assert.Throws<ArgumentOutOfRangeException>(() => 3.Switch().Case(1, () => { }).Exception());
            Assert.Equal("idle", Kind.Idle.Switch<string>().Case(Kind.Work, () => "work").Case(Kind.Idle, () => "idle").Exception());
        }

        private enum Kind {
            /// <summary>
            /// Only Work has the attributes; Idle has none, and reading IsWork for it gives false.
            /// </summary>
            [KeyValue("Name", 1)]
            [KeyValue("IsWork", true)]
            Work,
            Idle,
        }

        [Fact]
        public void EnumInfoReadsKeyValues() {
            var info = new EnumInfo<Kind>();
            Assert.Equal(new List<Kind> { Kind.Work, Kind.Idle }, info.GetAll());
            Assert.True(info[Kind.Work].GetValue<bool>("IsWork"));
            Assert.False(info[Kind.Idle].GetValue<bool>("IsWork"));
            // Idle has no "Name" key, and GetName gives its enum name.
            Assert.Equal("Idle", info[Kind.Idle].GetName());
        }

        [Fact]
        public void ExcelWriteThenRead() {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ExcelEPPlus.Extension);
            try {
                Assert.True(ExcelEPPlus.Write(path, wb => {
                    var sheet = wb.Sheets().First();
                    // Read back as "ab": the colon, which Excel does not allow in sheet names, is
                    // dropped.
                    sheet.SetName("a:b");
                    sheet.WriteCell(1, 1, "head", true);
                    // WriteCell on a cell takes offsets from it: 1, 1 from A1 writes to B2, which
                    // is read back below.
                    sheet.Cells[1, 1].WriteCell(1, 1, 42.5);
                    var pie = (OfficeOpenXml.Drawing.Chart.ExcelPieChart)sheet.Drawings.AddChart("Pie", OfficeOpenXml.Drawing.Chart.eChartType.Pie);
                    pie.Series.Add(sheet.Cells[1, 1].GetRange(1, 1, 1, 2), sheet.Cells[1, 1].GetRange(0, 1, 0, 2));
                    // Point 1 gets a red fill and a black line, which the chart XML must show as a
                    // dPt with idx 1.
                    pie.SetPointFillColor(1, System.Drawing.Color.Red);
                    pie.SetPointLineColor(1, System.Drawing.Color.Black);
                    // Adds a second sheet; the first sheet's Next is this one, and the Next after
                    // it is null.
                    EPPlusMixIn.Add(wb.Worksheets, "").Activate();
                }));
                ExcelEPPlus.Read(path, wb => {
                    Assert.Equal("ab", wb.Worksheets[1].Name);
                    Assert.Equal("head", wb.Worksheets[1].Cells[1, 1].GetValue());
                    Assert.Equal(42.5, wb.Worksheets[1].Cells[2, 2].GetValue<double>());
                    Assert.Null(wb.Worksheets[1].Next().Next());
                    var xml = ((OfficeOpenXml.Drawing.Chart.ExcelChart)wb.Worksheets[1].Drawings[0]).ChartXml.OuterXml;
                    Assert.Contains("<c:dPt><c:idx val=\"1\" /><c:spPr><a:solidFill><a:srgbClr val=\"FF0000\" /></a:solidFill><a:ln><a:solidFill><a:srgbClr val=\"000000\" />", xml);
                });
                // Write reports false when the workbook action throws instead of letting the
                // exception out.
                Assert.False(ExcelEPPlus.Write(path, wb => throw new InvalidOperationException()));
            } finally {
                File.Delete(path);
            }
        }
    }
}
