using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio;
using GalleVio.ChipFragmentationPrgs;
using GalleVio.Enums;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs;
using Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs.CreateChipFrags;
using Xunit;

namespace Ralvero.Tests.Core
{
    public class ChipFragPrgCalcTests
    {
        private static TargetAxis Calc(MachineInfo mc)
        {
            var result = new CutResult(mc);
            result.PrgCodes.AddPath(0);
            var code = new McPrgCode(new[] { "O100", "G01X1000Z-25.5F200" });
            code.CalcVariableValues(MachineMajorType.Machine);
            result.PrgCodes[0].Items["O100"] = code;
            // As the chip fragmentation calculation reads the block's end points.
            return CalcPrgSeq.GetTargetAxis(new PrgSpan { PrgName = "O100", BlockNo = 1 }, result, McMinUnitSeq.CalcMinCoeff(result.Mc, false, true));
        }

        /// <summary>An end point without a decimal point counts in the NC's least input increment.</summary>
        [Fact]
        public void EndPointsAreScaledByTheMinimumUnit()
        {
            var axis = Calc(new MachineInfo { McId = "mc1", NcMinimumUnit = NcMinimumUnitType.Fanuc });
            Assert.Equal(1.0f, axis.GetAxisInfo(McAxisType.X).EndPt, 5);
            Assert.Equal(-25.5f, axis.GetAxisInfo(McAxisType.Z).EndPt, 5);
            Assert.Equal(McAxisType.Z, axis.One.AxisType);
        }

        /// <summary>Decimal point input takes whole mm, IPR_IESP ten increments, and the other kinds their own increment.</summary>
        [Theory]
        [InlineData(NcMinimumUnitType.Fanuc, true, false, 1000.0)]
        [InlineData(NcMinimumUnitType.Fanuc, false, true, 10.0)]
        [InlineData(NcMinimumUnitType.FanucRobodrill, false, false, 0.1)]
        [InlineData(NcMinimumUnitType.VeryLow2, false, false, 10.0)]
        public void MinimumUnitRules(NcMinimumUnitType unit, bool dpi, bool iprIesp, double x)
        {
            var axis = Calc(new MachineInfo { McId = "mc1", NcMinimumUnit = unit, DPI_Fanuc = dpi, IPR_IESP = iprIesp });
            Assert.Equal(x, axis.GetAxisInfo(McAxisType.X).EndPt, 4);
        }

        static readonly DateTime T0 = new DateTime(2024, 5, 1, 10, 0, 0);

        private class Seq : ChipFragmentSeqBase { }

        /// <summary>A turning run of "N20G01Z-1.05F0.1" in O100 over one second: 1000 rpm (or pi*20 m/min at X20), 0.1 mm/rev, from Z0.</summary>
        static CutResult TurnResult()
        {
            var result = new CutResult(new MachineInfo { McId = "cf1", NcMinimumUnit = NcMinimumUnitType.Fanuc });
            var path = new PathResult { BeginDate = T0, EndDate = T0.AddSeconds(1) };
            foreach (var (type, value) in new[] { (CutResultTrendType.ModalS, 1000f), (CutResultTrendType.ModalSMPerMin, (float)(Math.PI * 20)), (CutResultTrendType.ModalFRev, 0.1f), (CutResultTrendType.MacroJogX, 20f), (CutResultTrendType.MacroJogZ, 0f) })
                path.Trends[type].AddRange(Enumerable.Repeat(value, 5));
            path.ListTrends[CutResultTrendType.Machine012].Add(new List<float> { 1 });
            result.PathResults[0] = path;
            result.PrgCodes.AddPath(0);
            var code = new McPrgCode(new[] { "O100", "N20G01Z-1.05F0.1", "M30" });
            code.CalcVariableValues(MachineMajorType.Machine);
            result.PrgCodes[0].Items["O100"] = code;
            return result;
        }

        /// <summary>1.5 swings of 0.1 mm a revolution, two moves a swing.</summary>
        static PrgCondition TurnCond() => new PrgCondition
        {
            ValidSpans = { new PrgSpan { PrgName = "O100", BlockNo = 1, BeginDate = T0, EndDate = T0.AddSeconds(1) } },
            MtType = MtType.T, RotationType = RotationType.Rpm, FreqRate = 1.5, Amplitude = 0.1, DivisionCount = 2, FeedUnit = FeedUnitType.PerRev,
            SubCallFormat = "M98P", SubProgramNo = "5000", MacroNoG1 = 9000, TuneMacroNo = 9500,
        };

        static PrgResult CalcTurn(PrgCondition cond, OutFormatType format) =>
            CalcPrgSeq.CalcResult(new Seq { CurrentMcInfo = new MachineInfo(), OutFormat = format }, new List<PrgCondition> { cond }, TurnResult())[0];

        // The sub-program output: the Z block (100 mm/min, 0.63 s, 25 swings a second) becomes a call of O5000 keeping
        // its N number; O5000 is one G01 a half swing, the first back past the start at twice the feed, the last (the
        // fastest, 0.7 mm/rev) catching up to the block's end point; the graphs show the position over time against
        // the straight move and at most eight revolutions over the spindle angle.
        [Fact]
        public void TheBlockBecomesAVibratingSubProgram()
        {
            var prg = CalcTurn(TurnCond(), OutFormatType.FormatOut);

            Assert.Equal(new[] { "O100", "N20G01Z-1.05F0.1", "M30" }, prg.BaseCodes["O100"].ToArray());
            Assert.Equal(new[] { "O100", "N20 M98P5000(SELSAREN-MICS.BEFORE.N20G01Z-1.05F0.1)", "M30" }, prg.AfterCodes["O100"].ToArray());
            var sub = Assert.Single(prg.ChipFragPrgInfos);
            var lines = sub.PrgCode.ToArray();
            Assert.Equal(("O5000", "O5000", "G01Z0.067F0.2", "M99", 34), (sub.PrgName, lines[0], lines[1], lines.Last(), lines.Length));
            Assert.StartsWith("G01Z-1.050F", lines[lines.Length - 2]);
            Assert.Equal((0.1, 1000.0), (Math.Round(prg.ModalInfos[0].F, 5), prg.ModalInfos[0].S));
            Assert.Equal(0.7, Math.Round(prg.MaxFeedSpeed, 3));
            var disp = prg.DispTargetInfos[ChipFragAxisType.Z];
            Assert.Same(sub, disp.FragPrg);
            Assert.Equal(new[] { (0.0, 0.0), (0.63, -1.05) }, disp.GraphValues.PointGraphBefo.Select(x => (Math.Round(x.X, 5), Math.Round(x.Y, 5))));
            Assert.Equal(33, disp.GraphValues.PointGraphAfter.Count);
            Assert.Equal(8, disp.GraphValues.RotateGraphValue.Count);
        }

        // The custom macro output is a G65 call of MacroNoG1 with the end point, F, S and the swing's I, K, Q, after the
        // block's N number; the auto-tune output a call of TuneMacroNo without K, N number or graph; a surface speed
        // condition turns its m/min at the X diameter into the same rpm; a swing of fewer than two moves is refused.
        [Fact]
        public void MacroCallsSurfaceSpeedAndTheSwingCheck()
        {
            var macro = CalcTurn(TurnCond(), OutFormatType.CustomMacro);
            Assert.Equal(("N20 G65P9000Z-1.05F0.1S1000I0.1K1.5Q2(SELSAREN-MICS BEFORE N20G01Z-1.05F0.1)", "O9000"), (macro.AfterCodes["O100"][1], macro.MacroNo));

            var tune = CalcTurn(TurnCond(), OutFormatType.AutoTuneCustomMacro);
            Assert.Equal(("G65P9500Z-1.05F0.1S1000I0.1Q2(SELSAREN-MICS SHINPUKU CHOSEI BEFORE N20G01Z-1.05F0.1)", "O9500"), (tune.AfterCodes["O100"][1], tune.MacroNo));
            Assert.Empty(tune.DispTargetInfos);

            var surface = TurnCond();
            surface.RotationType = RotationType.SurfaceSpeed;
            var bySurface = CalcTurn(surface, OutFormatType.FormatOut).ChipFragPrgInfos[0].PrgCode.ToArray();
            Assert.Equal(CalcTurn(TurnCond(), OutFormatType.FormatOut).ChipFragPrgInfos[0].PrgCode.ToArray().Skip(1), bySurface.Skip(1));
            Assert.Equal("G01Z0.067F0.2", bySurface[1]);

            var oneMove = TurnCond();
            oneMove.DivisionCount = 1;
            Assert.ThrowsAny<Exception>(() => CalcTurn(oneMove, OutFormatType.FormatOut));
        }
    }
}
