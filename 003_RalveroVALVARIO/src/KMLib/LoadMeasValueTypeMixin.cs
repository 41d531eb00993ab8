/*
 * Maps each LoadMeasValueType to the CutResultTrendType and the GraphType used for it. Both
 * switches cover the same eight members, and any other value throws ArgumentOutOfRangeException
 * rather than falling back to a default.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;
using GalleVio.LoadViews;
using System;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib
{
    public static class LoadMeasValueTypeMixin
    {
        public static List<LoadMeasValueType> GetAll() => EnumMixIn.GetAll<LoadMeasValueType>();

        /// <summary>
        /// The two cameras map to the work-image trends and CutTorqueCutForce maps to CutTorque.
        /// The rest map to the trend whose name and unit InputValueItemMixIn also borrows;
        /// WelderCurrent, for example, maps to BeadWidthL.
        /// </summary>
        public static CutResultTrendType GetCutResultTrendType(this LoadMeasValueType type)
        {
            switch (type)
            {
                case LoadMeasValueType.StereoCamera1:
                    return CutResultTrendType.WorkImage_1;

                case LoadMeasValueType.StereoCamera2:
                    return CutResultTrendType.WorkImage_2;

                case LoadMeasValueType.CutTorqueCutForce:
                    return CutResultTrendType.CutTorque;

                case LoadMeasValueType.WelderCurrent:
                    return CutResultTrendType.BeadWidthL;

                case LoadMeasValueType.LaserOutput:
                    return CutResultTrendType.IntegratedLaserOutput;

                case LoadMeasValueType.Data001:
                    return CutResultTrendType.NozzleDistance;

                case LoadMeasValueType.Time_TotalPower:
                    return CutResultTrendType.TotalPowerValue;

                case LoadMeasValueType.LaserPower:
                    return CutResultTrendType.IntegratedLaserPower;

                default:
                    throw new ArgumentOutOfRangeException(nameof(type));
            }
        }

        /// <summary>
        /// The first three members map to graphs with other names: StereoCamera1 to Time_CutForce,
        /// StereoCamera2 to Time_CutTorque and CutTorqueCutForce to Time_RawValue. The rest map to
        /// the graph of the same name. Through GraphTypeMixIn.ToInputValueItem, StereoCamera1
        /// therefore plots CutForce.
        /// </summary>
        public static GraphType GetGraphType(this LoadMeasValueType type)
        {
            switch (type)
            {
                case LoadMeasValueType.StereoCamera1:
                    return GraphType.Time_CutForce;

                case LoadMeasValueType.StereoCamera2:
                    return GraphType.Time_CutTorque;

                case LoadMeasValueType.CutTorqueCutForce:
                    return GraphType.Time_RawValue;

                case LoadMeasValueType.WelderCurrent:
                    return GraphType.Time_WelderCurrent;

                case LoadMeasValueType.LaserOutput:
                    return GraphType.Time_LaserOutput;

                case LoadMeasValueType.Data001:
                    return GraphType.Time_Data001;

                case LoadMeasValueType.Time_TotalPower:
                    return GraphType.Time_TotalPower;

                case LoadMeasValueType.LaserPower:
                    return GraphType.Time_LaserPower;

                default:
                    throw new ArgumentOutOfRangeException(nameof(type));
            }
        }
    }
}
