/*
 * Carries the three NC minimum-unit settings that CalcMinCoeff copies onto a clone of the machine
 * info. The empty constructor leaves them at their defaults.
 */
using GalleVio;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    public class NcMinUnitInfo
    {
        public NcMinUnitInfo()
        {
        }

        public NcMinUnitInfo(NcMinimumUnitType ncMinimumUnit, bool iprIesp, bool dpiFanuc)
        {
            this.NcMinimumUnit = ncMinimumUnit;
            this.IPR_IESP = iprIesp;
            this.DPI_Fanuc = dpiFanuc;
        }

        public NcMinimumUnitType NcMinimumUnit { get; set; }

        public bool IPR_IESP { get; set; }

        public bool DPI_Fanuc { get; set; }
    }
}
