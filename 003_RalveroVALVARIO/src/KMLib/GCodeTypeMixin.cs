/*
 * Converts between GCodeType, its text label and the matching PipeGCodeType member, and derives a
 * GCodeType from two flags. Values outside the listed members throw ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.KMLib
{
    // ReSharper disable once InconsistentNaming
    public static class GCodeTypeMixin
    {
        /// <summary>
        /// Labels are fixed text, not resources, so they read the same in every language.
        /// </summary>
        public static string GCodeTypeToStr(this GCodeType type)
        {
            switch (type)
            {
                case GCodeType.A:
                    return "A";
                case GCodeType.B:
                    return "B";
                case GCodeType.C:
                    return "C";
                case GCodeType.None:
                    return "NONE";
                default:
                    throw new ArgumentOutOfRangeException(nameof(type));
            }
        }

        /// <summary>
        /// Each member maps to the member of the same name; an undefined value throws.
        /// </summary>
        public static GCodeType FromPipeGCodeType(this PipeGCodeType type)
        {
            switch (type)
            {
                case PipeGCodeType.A:
                    return GCodeType.A;
                case PipeGCodeType.B:
                    return GCodeType.B;
                case PipeGCodeType.C:
                    return GCodeType.C;
                case PipeGCodeType.None:
                    return GCodeType.None;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>
        /// Inverse of FromPipeGCodeType, so a round trip gives back the starting value for A, B, C
        /// and None.
        /// </summary>
        public static PipeGCodeType ToPipeGCodeType(this GCodeType type)
        {
            switch (type)
            {
                case GCodeType.A:
                    return PipeGCodeType.A;
                case GCodeType.B:
                    return PipeGCodeType.B;
                case GCodeType.C:
                    return PipeGCodeType.C;
                case GCodeType.None:
                    return PipeGCodeType.None;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        public static List<GCodeType> GetAll() => EnumMixIn.GetAll<GCodeType>();

        /// <summary>
        /// Neither flag gives A. gsb is tested first, so both flags true gives B and gsc alone
        /// gives C; None is never returned.
        /// </summary>
        public static GCodeType GetGCodeType(bool gsc, bool gsb)
        {
            if (!gsc && !gsb)
            {
                return GCodeType.A;
            }

            if (gsb)
            {
                return GCodeType.B;
            }

            if (gsc)
            {
                return GCodeType.C;
            }

            throw new ArgumentOutOfRangeException();
        }
    }
}
