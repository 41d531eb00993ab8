/*
 * Works out a minimum-unit coefficient for a machine. CalcMinCoeff copies the NC minimum-unit
 * settings onto a clone of the machine info and passes the clone to the class's other CalcMinCoeff
 * overload. GetDefaultMinUnit turns a minimum-unit level into a decimal step, ten times finer for
 * inch.
 */
using System;
using Ralvero.VALVARIO.KMLib;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    public static partial class McMinUnitSeq
    {
        public static double CalcMinCoeff(MachineInfo mcInfo, NcMinUnitInfo minUnitInfo, bool isSpeedValue,
            bool enableDpiFanuc)
        {
            // The three settings are written to this copy, not to mcInfo. If Clone does not yield
            // a MachineInfo, a default instance is used instead.
            var info = mcInfo.Clone() as MachineInfo ?? new MachineInfo();
            info.NcMinimumUnit = minUnitInfo.NcMinimumUnit;
            info.DPI_Fanuc = minUnitInfo.DPI_Fanuc;
            info.IPR_IESP = minUnitInfo.IPR_IESP;

            return CalcMinCoeff(info, isSpeedValue, enableDpiFanuc);
        }

        private static double GetDefaultMinUnit(NcMinimumUnitType type, bool isInch)
        {
            var ret = 1.0;

            switch (type)
            {
                case NcMinimumUnitType.VeryLow2:
                    ret = 0.01;
                    break;
                case NcMinimumUnitType.VeryLow:
                    ret = 0.001;
                    break;
                case NcMinimumUnitType.Low:
                    ret = 0.0001;
                    break;
                case NcMinimumUnitType.Middle:
                    ret = 0.00001;
                    break;
                case NcMinimumUnitType.Hight:
                    ret = 0.000001;
                    break;
                default:
                    // Any level not listed above throws instead of falling back to 1.0.
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }

            if (isInch == false)
                return ret;

            // Example: Low gives 0.0001 in metric and 0.0001 / 10 = 0.00001 in inch.
            return ret / 10;
        }
    }
}
