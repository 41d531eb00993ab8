/*
 * Small value types for geometry, graphs and months: a 3D float point with Euclidean distance, an
 * X/Y/Z triple, a list of (X, Y) tuples, a year-month value that normalizes out-of-range months,
 * and a wrapper that starts a computation on the thread pool and blocks when its result is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Ralvero.Common.Data {
    public struct Point3DF {
        public Point3DF(float x, float y, float z) {
            X = x;
            Y = y;
            Z = z;
        }

        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }

        public double GetDistance(Point3DF other) {
            // Each difference is taken in float and then widened to double before squaring; from
            // (0,0,0) to (3,4,0) this gives sqrt(9+16) = 5.
            double dx = X - other.X, dy = Y - other.Y, dz = Z - other.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>
        /// Interpolation uses the current culture, so 1.5 may print as 1,5, which makes the commas
        /// ambiguous.
        /// </summary>
        public override string ToString() => $"({X},{Y},{Z})";
    }

    /// <summary>One value for each of X, Y and Z.</summary>
    public class XyzSet<T> {
        public T X { get; set; }
        public T Y { get; set; }
        public T Z { get; set; }
    }

    /// <summary>Points (X, Y) of a graph line.</summary>
    public class XyList<T> : List<(T X, T Y)> {
        public XyList() { }

        /// <summary>Points made from xs and ys taken in step.</summary>
        public XyList(IEnumerable<T> xs, IEnumerable<T> ys) {
            // Zip stops at the shorter sequence, so any extra xs or ys are dropped.
            AddRange(xs.Zip(ys, (x, y) => (x, y)));
        }

        public void Add(T x, T y) => Add((x, y));
    }

    /// <summary>A month; compares by year then month.</summary>
    public struct YearMonth : IComparable<YearMonth>, IEquatable<YearMonth> {
        public YearMonth(int year, int month) {
            // Passing through AddMonths normalizes the month: month 13 becomes month 1 of the next
            // year, and month 0 becomes month 12 of the previous year.
            var d = new DateTime(year, 1, 1).AddMonths(month - 1);
            Year = d.Year;
            Month = d.Month;
        }

        public YearMonth(DateTime date) : this(date.Year, date.Month) { }

        public int Year { get; }
        public int Month { get; }

        public DateTime FirstDate => new DateTime(Year, Month, 1);

        /// <summary>
        /// Adding from the first day means day-of-month clamping never affects the result.
        /// </summary>
        public YearMonth AddMonths(int months) => new YearMonth(FirstDate.AddMonths(months));

        /// <summary>"yyyy/" and "MM" on two lines (axis labels).</summary>
        public string ToStringInTwoLines() => Year.ToString("0000") + "/\n" + Month.ToString("00");
        public override string ToString() => Year.ToString("0000") + "/" + Month.ToString("00");

        /// <summary>
        /// Compares one month count, Year*12+Month; month 12 of one year counts one below month 1
        /// of the next year.
        /// </summary>
        public int CompareTo(YearMonth other) => (Year * 12 + Month).CompareTo(other.Year * 12 + other.Month);
        public bool Equals(YearMonth other) => Year == other.Year && Month == other.Month;
        public override bool Equals(object obj) => obj is YearMonth other && Equals(other);
        /// <summary>
        /// Uses the same month count as CompareTo, so equal values hash alike.
        /// </summary>
        public override int GetHashCode() => Year * 12 + Month;
        public static bool operator ==(YearMonth a, YearMonth b) => a.Equals(b);
        public static bool operator !=(YearMonth a, YearMonth b) => !a.Equals(b);
        public static bool operator <(YearMonth a, YearMonth b) => a.CompareTo(b) < 0;
        public static bool operator >(YearMonth a, YearMonth b) => a.CompareTo(b) > 0;
        public static bool operator <=(YearMonth a, YearMonth b) => a.CompareTo(b) <= 0;
        public static bool operator >=(YearMonth a, YearMonth b) => a.CompareTo(b) >= 0;
    }

    /// <summary>A value fetched ahead: func starts on another thread at once, Value waits for it.</summary>
    public class Pre<T> {
        private readonly Task<T> _Task;

        public Pre(Func<T> func) {
            // Task.Run queues func on the thread pool immediately, before Value is ever read.
            _Task = Task.Run(func);
        }

        /// <summary>
        /// GetAwaiter().GetResult() blocks until the task is done and rethrows func's own exception
        /// rather than an AggregateException; once the task completes, every read returns the same
        /// stored result.
        /// </summary>
        public T Value => _Task.GetAwaiter().GetResult();
    }
}
