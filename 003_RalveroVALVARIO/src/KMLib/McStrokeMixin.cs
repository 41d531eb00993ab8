/*
 * Reads the stroke limit of one axis from McStrokes by McAxisType, turning an unset limit into
 * NaN.
 */
using System;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib
{
    public static class McStrokeMixin
    {
        /// <summary>
        ///     指定した軸の値の最大値を取得する
        /// </summary>
        public static double GetMaxValue(this McStrokes st, McAxisType type)
        {
            // A null limit becomes NaN, so every comparison with it is false and any arithmetic on
            // it yields NaN; use double.IsNaN to detect an unset limit.
            switch (type)
            {
                case McAxisType.X:
                    return st.StrokeXMax ?? double.NaN;

                case McAxisType.Y:
                    return st.StrokeYMax ?? double.NaN;

                case McAxisType.Z:
                    return st.StrokeZMax ?? double.NaN;

                default:
                    // Only X, Y and Z are handled; any other axis value throws.
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>
        ///     指定した軸の値の最小値を取得する
        /// </summary>
        public static double GetMinValue(this McStrokes st, McAxisType type)
        {
            // Same rules as GetMaxValue, applied to the lower limits.
            switch (type)
            {
                case McAxisType.X:
                    return st.StrokeXMin ?? double.NaN;

                case McAxisType.Y:
                    return st.StrokeYMin ?? double.NaN;

                case McAxisType.Z:
                    return st.StrokeZMin ?? double.NaN;

                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
    }
}
