/*
 * Maps a coordinate system and an axis to the matching cut-result trend type, lists the coordinate
 * values and gives their localized names. Every mapping is a fixed switch, and combinations not
 * covered throw ArgumentOutOfRangeException. The names come from the "Enum" resource section.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;

namespace Ralvero.VALVARIO.KMLib
{
    public static class McAxisCoordinateMixIn
    {
        /// <summary>
        /// The switch is on the coordinate first, then on the axis. Rotary axes map to numbered
        /// trends: A to 4, B to 5 and C to 6, so Machine with B gives Machine5_D. The enum is
        /// qualified with Enums. because this method has the same name as the type.
        /// </summary>
        public static CutResultTrendType CutResultTrendType(this McAxisCoordinate coordinate, McAxisType axisType)
        {
            switch(coordinate) {
                case McAxisCoordinate.Absolute:
                    switch(axisType) {
                        case McAxisType.X: return Enums.CutResultTrendType.McX_D;
                        case McAxisType.Y: return Enums.CutResultTrendType.McY_D;
                        case McAxisType.Z: return Enums.CutResultTrendType.McZ_D;
                        case McAxisType.B: return Enums.CutResultTrendType.Mc5_D;
                        case McAxisType.A: return Enums.CutResultTrendType.Mc4_D;
                        case McAxisType.C: return Enums.CutResultTrendType.Mc6_D;
                    }
                    // A listed coordinate paired with an axis missing from its inner switch breaks
                    // out here and reaches the axisType exception below.
                    break;

                case McAxisCoordinate.Machine:
                    switch(axisType) {
                        case McAxisType.X: return Enums.CutResultTrendType.MachineX_D;
                        case McAxisType.Y: return Enums.CutResultTrendType.MachineY_D;
                        case McAxisType.Z: return Enums.CutResultTrendType.MachineZ_D;
                        case McAxisType.B: return Enums.CutResultTrendType.Machine5_D;
                        case McAxisType.A: return Enums.CutResultTrendType.Machine4_D;
                        case McAxisType.C: return Enums.CutResultTrendType.Machine6_D;
                    }
                    break;

                case McAxisCoordinate.TOffsetMachine:
                    switch(axisType) {
                        case McAxisType.X: return Enums.CutResultTrendType.TMachineX_D;
                        case McAxisType.Y: return Enums.CutResultTrendType.TMachineY_D;
                        case McAxisType.Z: return Enums.CutResultTrendType.TMachineZ_D;
                        case McAxisType.B: return Enums.CutResultTrendType.TMachine5_D;
                        case McAxisType.A: return Enums.CutResultTrendType.TMachine4_D;
                        case McAxisType.C: return Enums.CutResultTrendType.TMachine6_D;
                    }
                    break;

                default:
                    throw new ArgumentOutOfRangeException("coordinate");
            }

            throw new ArgumentOutOfRangeException("axisType");
        }

        /// <summary>
        /// Returns every McAxisCoordinate value through EnumMixIn.
        /// </summary>
        public static List<McAxisCoordinate> GetAll()
        {
            return EnumMixIn.GetAll<McAxisCoordinate>();
        }

        /// <summary>
        /// Resource numbers 38, 39 and 40 give the names for Absolute, Machine and TOffsetMachine.
        /// Any other value throws.
        /// </summary>
        public static string Name(this McAxisCoordinate coordinate)
        {
            switch(coordinate) {
                case McAxisCoordinate.Absolute:
                    return ResStr(38);
                case McAxisCoordinate.Machine:
                    return ResStr(39);
                case McAxisCoordinate.TOffsetMachine:
                    return ResStr(40);
            }
            throw new ArgumentOutOfRangeException("coordinate");
        }

        static string ResStr(int no)
        {
            return App.ResStr.Get("Enum", no);
        }
    }
}
