/*
 * Decides whether a pair of values passes a two-condition filter, and saves its settings to an INI
 * through IniFlow. IsMatch gives value1 to Item1 and value2 to Item2 and joins the two results
 * with LogicalOp. This class only stores TrendType1 and TrendType2; the caller passes in their
 * values. Flow is built anew on each ReadInner or WriteInner: first the scalar settings, then
 * Item1 and Item2 as child configs.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;

namespace GalleVio.Ai
{
    /// <summary>
    /// Which values are learnt: the value of TrendType1 meets Item1 and/or (LogicalOp) that of TrendType2
    /// meets Item2. A disabled filter lets every value pass.
    /// </summary>
    public class ValueFilterConfig : ConfigBase
    {
        public bool Enabled { get; set; }
        public CutResultTrendType TrendType1 { get; set; }
        public CutResultTrendType TrendType2 { get; set; }
        public ValueFilterItem Item1 { get; set; } = new ValueFilterItem();
        public ValueFilterItem Item2 { get; set; } = new ValueFilterItem();
        public ExpressionType LogicalOp { get; set; } = ExpressionType.AndAlso;

        /// <summary>
        /// Returns a new list on each get, holding the two joins that IsMatch tells apart.
        /// </summary>
        public List<ExpressionType> LogicalOps => new List<ExpressionType> { ExpressionType.AndAlso, ExpressionType.OrElse };

        public bool IsMatch(double value1, double value2)
        {
            if (!Enabled)
                return true;
            // Any LogicalOp other than AndAlso takes the OR branch, not just OrElse. Both forms
            // short-circuit, so under AndAlso a false Item1 skips Item2. Example: Item1 and Item2
            // both 0 <= x <= 10 with values 5 and 20 give false under AndAlso and true under
            // OrElse.
            return LogicalOp == ExpressionType.AndAlso
                ? Item1.IsMatch(value1) && Item2.IsMatch(value2)
                : Item1.IsMatch(value1) || Item2.IsMatch(value2);
        }

        IniFlow<ValueFilterConfig> Flow
        {
            get
            {
                // The value paired with each property equals that property's initializer.
                var flow = new IniFlow<ValueFilterConfig>(this)
                {
                    { x => x.Enabled, false },
                    { x => x.TrendType1, default(CutResultTrendType) },
                    { x => x.TrendType2, default(CutResultTrendType) },
                    { x => x.LogicalOp, ExpressionType.AndAlso },
                };
                // Item1 and Item2 are saved as child configs under their own names, each through
                // its own ValueFilterItem Flow.
                flow.AddChildConfig(() => Item1, "Item1");
                flow.AddChildConfig(() => Item2, "Item2");
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
