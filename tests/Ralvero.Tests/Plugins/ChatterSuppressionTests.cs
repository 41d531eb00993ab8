using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio;
using GalleVio.Enums;
using GalleVio.ChipFragmentationPrgs;
using Ralvero.VALVARIO.ChatterSuppressionPrgPlugin;
using Ralvero.VALVARIO.ChatterSuppressionPrgPlugin.Results;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Work;
using FeedUnitType = Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs.FeedUnitType;
using Xunit;

namespace Ralvero.Tests.Plugins
{
    public class ChatterSuppressionTests
    {
        static readonly DateTime T0 = new DateTime(2024, 5, 1, 10, 0, 0);

        /// <summary>A turning run of O100 over one second: 1000 rpm (mode 0), 0.2 mm/rev, from X50 Z0, with the modal G codes given.</summary>
        static CutResult Result(string[] lines, params float[] modalG)
        {
            var result = new CutResult(new MachineInfo { McId = "cs1", NcMinimumUnit = NcMinimumUnitType.Fanuc });
            var path = new PathResult { BeginDate = T0, EndDate = T0.AddSeconds(1) };
            foreach (var (type, value) in new[] { (CutResultTrendType.SpdlModeTrend, 0f), (CutResultTrendType.SpdlTrend, 1000f), (CutResultTrendType.MeasFTrend, 0.2f), (CutResultTrendType.XStartPt, 50f), (CutResultTrendType.ZStartPt, 0f) })
                path.Trends[type].AddRange(Enumerable.Repeat(value, 5));
            path.ListTrends[CutResultTrendType.McPrgModalG].Add(modalG.ToList());
            result.PathResults[0] = path;
            result.PrgCodes.AddPath(0);
            var code = new McPrgCode(lines);
            code.CalcVariableValues(MachineMajorType.Machine);
            result.PrgCodes[0].Items["O100"] = code;
            return result;
        }

        static PrgSpan Span(int blockNo) => new PrgSpan { PrgName = "O100", BlockNo = blockNo, BeginDate = T0, EndDate = T0.AddSeconds(1) };

        /// <summary>A wave of 4 s in 4 steps of 1 s, ±10 %.</summary>
        static PrgCondition Cond(params int[] blockNos) => new PrgCondition
        {
            ValidSpans = blockNos.Select(Span).ToList(), MtType = MtType.T, FeedUnit = FeedUnitType.PerRev,
            Period = 4, FluctuationRate = 10, Points = 4, SubCallFormat = "M98P", SubProgramNo = "1000", MacroNo = 9000, FixedCycleMacroNo = 9100,
        };

        static PrgResult Calc(CutResult result, PrgCondition cond, OutFormatType format) =>
            CalcPrgSeq.CalcResult(new MainSeq { CurrentMcInfo = result.Mc, OutFormat = format }, new List<PrgCondition> { cond }, result)[0];

        // The sub-program output: the block (X50 Z0 to X40 Z-20 at 0.2 mm/rev and 1000 rpm: 200 mm/min, 6.7 s) becomes a
        // call of O1000 keeping its N number, and O1000 cuts the same line in one G01 a second, each at its step's speed
        // of the sine wave, then restores S; the graph shows the steps over the constant speed.
        [Fact]
        public void TheBlockBecomesASubProgramOfSpeedSteps()
        {
            var result = Result(new[] { "O100", "N10G01X40.Z-20.F0.2", "M30" });

            var prg = Calc(result, Cond(1), OutFormatType.FormatOut);

            Assert.Equal(new[] { "O100", "N10G01X40.Z-20.F0.2", "M30" }, prg.BaseCodes["O100"].ToArray());
            Assert.Equal(new[] { "O100", "N10 M98P1000(KOM-MICS.BEFORE.N10G01X40.Z-20.F0.2)", "M30" }, prg.AfterCodes["O100"].ToArray());
            var sub = Assert.Single(prg.PtPrgInfos);
            Assert.Equal("O1000", sub.PrgName);
            var total = Math.Sqrt(500) / 200 * 60;
            string Line(int i, int s) => "G01X" + (50 - 10 * Math.Min(1, (i + 1) / total)).ToString("0.000") + "Z" + (-20 * Math.Min(1, (i + 1) / total)).ToString("0.000") + "F0.2S" + s;
            Assert.Equal(new[] { "O1000", Line(0, 1000), Line(1, 1100), Line(2, 1000), Line(3, 900), Line(4, 1000), Line(5, 1100), Line(6, 1000), "S1000", "M99" }, sub.PrgCode.ToArray());
            var disp = prg.DisplayResults[PrgAxisType.XZ];
            Assert.Same(sub, disp.FragPrg);
            Assert.True(disp.SpeedIsRpm);
            Assert.Equal(new[] { 0, Math.Round(total, 5) }, disp.GraphValues.GraphBefo.Select(x => Math.Round(x.X, 5)));
            Assert.Equal(new[] { 0.0, 1, 1, 2, 2, 3 }, disp.GraphValues.GraphAfter.Take(6).Select(x => x.X).Select(x => Math.Round(x, 6)));
            Assert.Equal(("O100", 1), (prg.ChangeBlockNos[0].PrgName, prg.ChangeBlockNos[0].BlockNo));
        }

        // The custom macro output: a G01 block becomes a G65 call of MacroNo with its end point, F, S and the wave's A, B,
        // C; a drilling cycle block (G81 modal) a call of FixedCycleMacroNo with its own words and G98 as Q98., which
        // the condition must allow.
        [Fact]
        public void CustomMacroCallsCarryTheBlocksWordsAndTheWave()
        {
            var g01 = Calc(Result(new[] { "O100", "G01X40.Z-20.F0.2" }), Cond(1), OutFormatType.CustomMacro);
            Assert.Equal("G65P9000X40.Z-20.F0.2S1000A4.B10.C4.(KOM-MICS BEFORE G01X40.Z-20.F0.2)", g01.AfterCodes["O100"][1]);
            Assert.Equal("O9000", g01.MacroNo);

            var drill = Result(new[] { "O100", "N5G81X40.Z-20.R2.F0.2" }, 81, 98);
            var cond = Cond(1);
            cond.FixedCycleEnable = true;
            var cycle = Calc(drill, cond, OutFormatType.CustomMacro);
            Assert.Equal("N05 G65P9100X40.Z-20.R2.Q98.F0.2S1000A4.B10.C4.(KOM-MICS BEFORE N5G81X40.Z-20.R2.F0.2)", cycle.AfterCodes["O100"][1]);
            Assert.Equal("O9100", cycle.FixedCycleMacroNo);
            Assert.ThrowsAny<Exception>(() => Calc(drill, Cond(1), OutFormatType.CustomMacro));
        }

        // Several blocks number their sub-programs on from SubProgramNo, and only the first of an axis kind is drawn; an F
        // given by an MC variable goes into the words as the variable and leaves the block undrawn; a SubProgramNo
        // that is no number stops the output.
        [Fact]
        public void SubProgramsNumberOnAndMcVariablesAreNotDrawn()
        {
            var result = Result(new[] { "O100", "G01X40.Z-20.F0.2", "G01X30.Z-30.F0.2", "G01X20.Z-40.F#101" });

            var prg = Calc(result, Cond(1, 2, 3), OutFormatType.FormatOut);

            Assert.Equal(new[] { "O1000", "O1001", "O1002" }, prg.PtPrgInfos.Select(x => x.PrgName));
            Assert.Equal(new[] { "M98P1001(KOM-MICS.BEFORE.G01X30.Z-30.F0.2)", "M98P1002(KOM-MICS.BEFORE.G01X20.Z-40.F#101)" }, prg.AfterCodes["O100"].Skip(2));
            Assert.Same(prg.PtPrgInfos[0], Assert.Single(prg.DisplayResults).Value.FragPrg);
            Assert.EndsWith("F#101S1000", prg.PtPrgInfos[2].PrgCode[1]);

            var bad = Cond(1);
            bad.SubProgramNo = "A1";
            Assert.ThrowsAny<Exception>(() => Calc(result, bad, OutFormatType.FormatOut));
        }
    }
}
