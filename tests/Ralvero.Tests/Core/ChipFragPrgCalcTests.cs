using GalleVio;
using GalleVio.Enums;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Work;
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
    }
}
