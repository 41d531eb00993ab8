/*
 * Tests one value against a two-sided range and stores that range through IniFlow. IsMatch passes
 * only when both comparisons hold, and each comparison is strict or inclusive as its ComparisonOp
 * says. Both ops start as LessThanOrEqual, so a fresh item with bounds 0 and 0 matches only 0.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Ralvero.Common.Data;

namespace GalleVio.Ai
{
    /// <summary>One condition of a value filter: Value1 ComparisonOp1 x ComparisonOp2 Value2.</summary>
    public class ValueFilterItem : ConfigBase
    {
        public double Value1 { get; set; }
        public double Value2 { get; set; }
        public ExpressionType ComparisonOp1 { get; set; } = ExpressionType.LessThanOrEqual;
        public ExpressionType ComparisonOp2 { get; set; } = ExpressionType.LessThanOrEqual;

        public List<ExpressionType> ComparisonOps => new List<ExpressionType> { ExpressionType.LessThan, ExpressionType.LessThanOrEqual };

        /// <summary>
        /// The int.MinValue and int.MaxValue bounds, widened to double.
        /// </summary>
        public Range<double> ValueRange => new Range<double>(int.MinValue, int.MaxValue);

        /// <summary>
        /// Example: Value1 2 with LessThan and Value2 5 with LessThanOrEqual reject x = 2 and
        /// accept 3 and 5. If Value1 is above Value2, no value passes, and NaN never passes.
        /// </summary>
        public bool IsMatch(double x) => Compare(Value1, ComparisonOp1, x) && Compare(x, ComparisonOp2, Value2);

        /// <summary>
        /// Any op other than LessThan is treated as &lt;=.
        /// </summary>
        private static bool Compare(double a, ExpressionType op, double b) => op == ExpressionType.LessThan ? a < b : a <= b;

        IniFlow<ValueFilterItem> Flow => new IniFlow<ValueFilterItem>(this)
        {
            { x => x.Value1, 0.0 },
            { x => x.Value2, 0.0 },
            { x => x.ComparisonOp1, ExpressionType.LessThanOrEqual },
            { x => x.ComparisonOp2, ExpressionType.LessThanOrEqual },
        };

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
