/*
 * Lists machine axes in groups (linear only, with B, or with A, B and C) and gives axis labels,
 * with or without units. Each list is a new instance, so callers can change one without affecting
 * others.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.KMLib
{
    public static class McAxisTypeMixIn
    {
        /// <summary>
        /// A fresh list is built on each call; GetAllWithB and GetAllWithABC rely on this because
        /// they append to the result.
        /// </summary>
        public static List<McAxisType> GetAll()
        {
            return new List<McAxisType> {
                McAxisType.X, McAxisType.Y, McAxisType.Z,
            };
        }
        public static List<McAxisType> GetAllWithB()
        {
            var list = GetAll();
            list.Add(McAxisType.B);
            return list;
        }
        /// <summary>
        /// The resulting order is X, Y, Z, B, A, C.
        /// </summary>
        public static List<McAxisType> GetAllWithABC()
        {
            var list = GetAllWithB();
            list.Add(McAxisType.A);
            list.Add(McAxisType.C);
            return list;
        }

        public static string Name(this McAxisType type)
        {
            switch(type) {
                case McAxisType.X: return "X";
                case McAxisType.Y: return "Y";
                case McAxisType.Z: return "Z";
                case McAxisType.B: return "B";
                case McAxisType.A: return "A";
                case McAxisType.C: return "C";
                // Unlisted axes get an empty label.
                default: return "";
            }
        }

        /// <summary>
        /// Linear axes use the unit of McX_D, in its inch form when lengthType is inch. Rotary axes
        /// use the unit of Mc5_D, which has no inch variant. An unlisted axis gives "[]".
        /// </summary>
        public static string NameWithUnit(this McAxisType type, LengthUnitType lengthType)
        {
            var unit = "";
            switch(type) {
                case McAxisType.X:
                case McAxisType.Y:
                case McAxisType.Z:
                    unit = lengthType.IsInch() ? Enums.CutResultTrendType.McX_D.InchUnit() : Enums.CutResultTrendType.McX_D.Unit();
                    break;
                case McAxisType.B:
                case McAxisType.A:
                case McAxisType.C:
                    unit = Enums.CutResultTrendType.Mc5_D.Unit();
                    break;
            }
            return type.Name() + "[" + unit + "]";
        }

        public static bool IsAngleType(this McAxisType type)
        {
            return Angles.Contains(type);
        }
        /// <summary>
        /// A new list is created on every access, so changes to one result do not affect later
        /// ones.
        /// </summary>
        public static List<McAxisType> Angles {
            get { return new List<McAxisType> { McAxisType.B, McAxisType.A, McAxisType.C }; }
        }
    }
}
