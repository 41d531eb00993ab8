/*
 * Adds linear-interpolation entry points to the partial Interpolation class. The generic Calc
 * converts every input to decimal, evaluates the line through (xMin, yMin) and (xMax, yMax), and
 * converts the result back to TY. The table-based Calc picks a segment of parallel x and y lists
 * by index and either extrapolates or clamps when x lies off the table. The public Find,
 * FindOrDefault, FindAll and Find2Way overloads supply the full index range 0 to Count-1 and a
 * false out-of-range flag, then delegate to the wider overloads of the same names.
 */
using System.Collections.Generic;

namespace Ralvero.Common.Data
{
    public static partial class Interpolation
    {
        #region Calc

        public static TY Calc<TX, TY>(TX xMin, TX xMax, TX x, TY yMin, TY yMax)
            where TX : System.IComparable, System.IConvertible
            where TY : System.IComparable, System.IConvertible
        {
            decimal dTypeMin = xMin.ToDecimal(null);
            decimal dTypeMax = xMax.ToDecimal(null);
            decimal xTypeX = x.ToDecimal(null);
            decimal yTypeMin = yMin.ToDecimal(null);
            decimal yTypeMax = yMax.ToDecimal(null);
            // Convert.ChangeType turns the decimal into TY, so for an integer TY the result is
            // rounded rather than truncated.
            return (TY)System.Convert.ChangeType(Calc(dTypeMin, dTypeMax, xTypeX, yTypeMin, yTypeMax), typeof(TY));
        }
        /// <summary>
        /// Equal xMin and xMax would divide by zero, so yMin is returned. Example: with xMin 0,
        /// xMax 10, x 5, yMin 100 and yMax 200, the result is 5*100/10+100 = 150. An x outside the
        /// range extrapolates: x 20 gives 300.
        /// </summary>
        private static decimal Calc(decimal xMin, decimal xMax, decimal x, decimal yMin, decimal yMax)
        {
            if ((xMax - xMin) == 0)
            {
                return yMin;
            }
            else
            {
                return (((x - xMin) * (yMax - yMin)) / (xMax - xMin)) + yMin;
            }
        }
        /// <summary>
        /// index names the segment [index, index+1] that holds x. When index falls outside minIndex
        /// to maxIndex-1, x is treated as off the table: with outRangeIsSweep it extrapolates along
        /// the first or last segment, and otherwise it returns the y of the smallest or largest x.
        /// </summary>
        private static TY Calc<TX, TY>(IList<TX> xs, IList<TY> ys, TX x, int minIndex, int maxIndex, bool outRangeIsSweep, int index)
            where TX : System.IComparable, System.IConvertible
            where TY : System.IComparable, System.IConvertible
        {
            if (index > (maxIndex - 1) || index < minIndex)
            {
                // sweep is true when x compares below the GetMin value of the range; any other
                // off-table x is handled as lying beyond the top end.
                bool sweep = x.CompareTo(xs.GetMin(minIndex, maxIndex)) < 0;
                // When minIndex equals maxIndex there is no segment to extrapolate along, so the
                // clamp branch is taken.
                if (outRangeIsSweep && minIndex != maxIndex)
                {
                    if (sweep)
                    {
                        return Calc(xs[minIndex], xs[minIndex + 1], x, ys[minIndex], ys[minIndex + 1]);
                    }
                    else
                    {
                        return Calc(xs[maxIndex - 1], xs[maxIndex], x, ys[maxIndex - 1], ys[maxIndex]);
                    }
                }
                else
                {
                    if (sweep)
                    {
                        return ys[xs.GetMinIndex(minIndex, maxIndex)];
                    }
                    else
                    {
                        return ys[xs.GetMaxIndex(minIndex, maxIndex)];
                    }
                }
            }
            else
            {
                return Calc(xs[index], xs[index + 1], x, ys[index], ys[index + 1]);
            }
        }

        public static TY Find<TX, TY>(IList<TX> xs, IList<TY> ys, TX x)
            where TX : System.IComparable, System.IConvertible
            where TY : System.IComparable, System.IConvertible
        {
            // Uses the whole list with no extrapolation; maxIndex is Count-1, the last usable
            // point.
            return Find(xs, ys, x, 0, xs.Count - 1);
        }
        public static TY Find<TX, TY>(IList<TX> xs, IList<TY> ys, TX x, int minIndex, int maxIndex)
            where TX : System.IComparable, System.IConvertible
            where TY : System.IComparable, System.IConvertible
        {
            return Find(xs, ys, x, minIndex, maxIndex, false);
        }
        #endregion

        #region FindOrDefault
        public static TY FindOrDefault<TX, TY>(IList<TX> xs, IList<TY> ys, TX x, TY defaultY)
            where TX : System.IComparable, System.IConvertible
            where TY : System.IComparable, System.IConvertible
        {
            // Null lists return defaultY here; empty lists are passed on with maxIndex -1.
            if (xs == null)
            {
                return defaultY;
            }
            if (ys == null)
            {
                return defaultY;
            }
            return FindOrDefault(xs, ys, x, 0, xs.Count - 1, defaultY);
        }
        #endregion

        #region FindAll
        public static List<TY> FindAll<TX, TY>(IList<TX> xs, IList<TY> ys, TX x)
            where TX : System.IComparable, System.IConvertible
            where TY : System.IComparable, System.IConvertible
        {
            return FindAll(xs, ys, x, 0, xs.Count - 1);
        }
        #endregion

        #region Find2Way
        public static TY Find2Way<TX, TY>(IList<TX> xs, IList<TY> ys, TX x, ref int index)
            where TX : System.IComparable, System.IConvertible
            where TY : System.IComparable, System.IConvertible
        {
            return Find2Way(xs, ys, x, 0, xs.Count - 1, ref index);
        }
        public static TY Find2Way<TX, TY>(IList<TX> xs, IList<TY> ys, TX x, int minIndex, int maxIndex, ref int index)
            where TX : System.IComparable, System.IConvertible
            where TY : System.IComparable, System.IConvertible
        {
            return Find2Way(xs, ys, x, minIndex, maxIndex, false, ref index);
        }
        #endregion
    }
}
