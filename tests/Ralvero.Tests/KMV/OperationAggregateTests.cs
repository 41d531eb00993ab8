using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio.KaizenApps;
using GalleVio.LoadViews;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMV;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.VALVARIO.KMV.Controls.VolumeViews;
using Xunit;

namespace Ralvero.Tests.KMV
{
    [Collection("WinForms")]
    public class OperationAggregateTests
    {
        /// <summary>Spans as OperationSpans.Read leaves them (the path lists are filled by the class itself).</summary>
        private class Spans : OperationSpans
        {
            public Spans(params OperationSpan[] items)
            {
                AddPathKey(0);
                _PathItems[0].AddRange(items);
                PathCount = 1;
            }
        }

        private static readonly DateTime Day1 = new DateTime(2024, 3, 1);

        private static OperationSpan Span(DateTime date, OperationType type, double minutes, string prg = "O1000", PauseFactorDetails details = null, string comment = "")
            => new OperationSpan { BeginDate = date, Type = type, Value = TimeSpan.FromMinutes(minutes), MainPrgName = prg, PauseDetails = details, PauseComment = comment };

        private static OperationAggeregateViewSeq CreateSeq(LoadAggregateType type)
        {
            LoadResultFormSeq.Config.AggregateType = type;
            LoadResultFormSeq.Config.TargetMc.MajorType = GalleVio.MachineMajorType.Machine;
            var view = new OperationAggeregateView { Result = new LoadResult { Config = LoadResultFormSeq.Config } };
            return new OperationAggeregateViewSeq(view, new AppValuesConfig());
        }

        // The rate line of the date graph: program-run time over the whole day with power-off included; the last
        // day is cut at the day after the end date.
        [Fact]
        public void TheOperationRateIsTheRunTimeOverTheDay()
        {
            var seq = CreateSeq(LoadAggregateType.TotalTimeToDay);
            var spans = new Spans(Span(Day1, OperationType.Cutting, 360), Span(Day1, OperationType.Idling, 360), Span(Day1, OperationType.PowerOff, 720),
                Span(Day1.AddDays(1), OperationType.Pause, 1440));

            var rates = seq.CalcOperationRate(spans, new List<DateTime> { Day1, Day1.AddDays(1) }, LoadAggregateType.TotalTimeToDay, Day1.AddDays(1));

            Assert.Equal(new[] { 0.5, 0.0 }, rates.Select(x => x.Value));
        }

        // Without power-off the whole is the time of the shown types; a custom occupancy counts only the chosen types.
        [Fact]
        public void WithoutPowerOffAndWithACustomOccupancyTheRateChanges()
        {
            var seq = CreateSeq(LoadAggregateType.TotalTimeToDay);
            var spans = new Spans(Span(Day1, OperationType.Cutting, 360), Span(Day1, OperationType.Idling, 360), Span(Day1, OperationType.PowerOff, 720));
            var dates = new List<DateTime> { Day1 };

            seq.IsOffContain = false;
            Assert.Equal(1.0, seq.CalcOperationRate(spans, dates, LoadAggregateType.TotalTimeToDay, Day1).Single().Value);

            // The custom occupancy as the view keeps it in its app values.
            var appValues = new AppValuesConfig();
            appValues.Set(seq, nameof(seq.IsCustomOccupancy), true);
            appValues.Set(seq, nameof(seq.CustomOccupancyTypes), "Cutting");
            seq = new OperationAggeregateViewSeq(new OperationAggeregateView { Result = new LoadResult { Config = LoadResultFormSeq.Config } }, appValues) { IsOffContain = false };
            Assert.Equal(0.5, seq.CalcOperationRate(spans, dates, LoadAggregateType.TotalTimeToDay, Day1).Single().Value);
        }

        // The pause-reason graph: a bar a reason (its name without the M code), stacked by M code; every code holds
        // every reason so the codes share the columns.
        [Fact]
        public void PauseTimeIsGroupedByMCodeUnderSharedReasonColumns()
        {
            var seq = CreateSeq(LoadAggregateType.AggregatedByPauseReason);
            var reasons = new KeyValueList<PauseReasonKey, TimeSpan>
            {
                { new PauseReasonKey { Reason = PauseReasons.ToolChange, Details = new PauseFactorDetails { MCode = 6 } }, TimeSpan.FromMinutes(10) },
                { new PauseReasonKey { Reason = PauseReasons.ToolChange, Details = new PauseFactorDetails { MCode = 0 } }, TimeSpan.FromMinutes(5) },
                { new PauseReasonKey { Reason = PauseReasons.WorkCheck, Details = new PauseFactorDetails { MCode = 0 } }, TimeSpan.FromMinutes(7) },
            };

            var groups = seq.AggreagePauseReason(reasons);

            Assert.Equal(new[] { 6, 0 }, groups.Keys);
            Assert.Equal(new[] { 10.0, 0.0 }, groups[6].Select(x => x.Value.TotalMinutes));
            Assert.Equal(new[] { 5.0, 7.0 }, groups[0].Select(x => x.Value.TotalMinutes));
            Assert.Equal(groups[6].Keys().Select(x => x.NameNonMCode), groups[0].Keys().Select(x => x.NameNonMCode));
            Assert.Equal("M6", seq.ToGraphMStr(6));
        }

        // The Excel output of the program graph: a row a program, a column a time type, in minutes.
        [Fact]
        public void TheProgramTableIsWrittenToTheSheet()
        {
            var seq = CreateSeq(LoadAggregateType.AggregatedByNcProgramNumber);
            seq.spansXlsGraphData = new Spans(Span(Day1, OperationType.Cutting, 30, "O1000"), Span(Day1.AddHours(1), OperationType.Cutting, 15, "O1000"),
                Span(Day1, OperationType.Pause, 5, "O2000"));
            var cells = new Dictionary<string, object>();

            Assert.True(seq.ResultOutput(sheet => { foreach (var cell in sheet.Cells) cells[cell.Address] = cell.Value; }));

            var cuttingColumn = seq.SortedOperationTypes.IndexOf(OperationType.Cutting) + 2;
            var pauseColumn = seq.SortedOperationTypes.IndexOf(OperationType.Pause) + 2;
            Assert.Equal("O1000", cells["A3"]);
            Assert.Equal(45.0, cells[OfficeOpenXml.ExcelCellAddress.GetColumnLetter(cuttingColumn) + "3"]);
            Assert.Equal("O2000", cells["A4"]);
            Assert.Equal(5.0, cells[OfficeOpenXml.ExcelCellAddress.GetColumnLetter(pauseColumn) + "4"]);
        }

        // The volumes over the date bars: a record whose counter went up adds its count to the period it begins in,
        // by process; records outside the periods and records that did not count are left out.
        [Fact]
        public void PartsAreCountedIntoTheirPeriodByProcess()
        {
            Operation Op(DateTime begin, string prg, int count, bool countUp = true)
                => new Operation { BeginDate = begin, MainPrgName = prg, VolumeCount = count, ValueCountUp = countUp };
            var ops = new[]
            {
                Op(Day1.AddHours(8), "O1000", 1), Op(Day1.AddHours(9), "O1000", 2), Op(Day1.AddHours(10), "O2000", 1),
                Op(Day1.AddHours(11), "O2000", 5, false), Op(Day1.AddDays(1).AddHours(1), "O1000", 4),
                Op(Day1.AddHours(-1), "O1000", 9), Op(Day1.AddDays(2), "O1000", 9),
            };

            var volumes = VolumeViewData.Count(ops, new List<DateTime> { Day1, Day1.AddDays(1) }, Day1.AddDays(2));

            Assert.Equal(3, volumes[Day1]["O1000"].Count);
            Assert.Equal(1, volumes[Day1]["O2000"].Count);
            Assert.Equal(4, volumes[Day1.AddDays(1)].Single().Value.Count);
        }
    }
}
