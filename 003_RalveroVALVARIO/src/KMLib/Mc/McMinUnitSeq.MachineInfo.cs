using GalleVio.Enums;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    public static partial class McMinUnitSeq
    {
        /// <summary>
        /// The factor that turns a program value written without a decimal point into mm: the NC's least
        /// input increment. Speeds and, where enabled, FANUC decimal point input (DPI) take such a value
        /// in whole units; IPR_IESP makes the increment ten times larger.
        /// </summary>
        public static double CalcMinCoeff(MachineInfo mcInfo, bool isSpeedValue, bool enableDpiFanuc)
        {
            if (isSpeedValue || (enableDpiFanuc && mcInfo.DPI_Fanuc))
            {
                return 1.0;
            }

            // MachineInfo keeps no inch setting of the NC, so the metric unit is used.
            var ret = GetDefaultMinUnit(ToUnitLevel(mcInfo.NcMinimumUnit), false);
            return mcInfo.IPR_IESP ? ret * 10 : ret;
        }

        /// <summary>
        /// The FANUC kinds are read from the increment-system bits A, C, D and E (none set: B), which
        /// stand for the five levels of GetDefaultMinUnit from 0.01 down to 0.000001.
        /// </summary>
        private static NcMinimumUnitType ToUnitLevel(NcMinimumUnitType type)
        {
            switch (type)
            {
                case NcMinimumUnitType.Fanuc30i:
                    return NcMinimumUnitType.VeryLow2;
                case NcMinimumUnitType.Fanuc:
                    return NcMinimumUnitType.VeryLow;
                case NcMinimumUnitType.FanucRobodrill:
                    return NcMinimumUnitType.Low;
                case NcMinimumUnitType.FanucMachiningCenter:
                    return NcMinimumUnitType.Middle;
                case NcMinimumUnitType.Mitsubishi:
                    return NcMinimumUnitType.Hight;
                default:
                    return type;
            }
        }
    }
}
