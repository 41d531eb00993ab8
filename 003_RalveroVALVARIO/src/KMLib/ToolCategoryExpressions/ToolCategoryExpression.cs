/*
 * Evaluates a tool category's stored formulas to get a standard feed rate and a standard condition
 * priority. It reads inputs from the standard cutting condition and the cutting-condition search
 * criteria, plus a fixed PI entry. GetKeyValues turns those inputs into a string-keyed variable
 * table. Calc evaluates a formula against that table, so any failure yields NaN rather than an
 * exception. A static IsValid checks a formula against a chosen set of parameters without needing
 * real conditions.
 */
namespace Ralvero.VALVARIO.KMLib.ToolCategoryExpressions
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Ralvero.Common.Data;
    using Ralvero.VALVARIO.KMLib;
    using GalleVio.AzureDb;
    using GalleVio.SqlServerModel;
    using System.Linq;

    /// <summary>
    /// 工具分類演算式の演算クラスです
    /// </summary>
    public class ToolCategoryExpression
    {
        /// <summary>
        /// 工具分類情報です
        /// </summary>
        public ToolCategory ToolCategory { get; set; } = new ToolCategory();

        /// <summary>
        /// 標準条件です
        /// </summary>
        public StandardCuttingCondition StandardCondition { get; set; }

        /// <summary>
        /// 加工条件検索条件です
        /// </summary>
        public CuttingCondition2 Condition { get; set; }


        /// <summary>
        /// 工具分類情報の演算式で、標準条件送り速度を計算をします
        /// </summary>
        /// <returns>
        /// 標準条件送り速度
        /// </returns>
        public double CalcStandardFeedRate()
        {
            // This table is built only for the log line; Calc builds its own table again.
            var t = this.GetKeyValues();
            App.AddLog(
                MethodBase.GetCurrentMethod(),
                $@"CalcParam= Exp:{this.ToolCategory?.StandardFeedRateExpression} {string.Join(
                                                                                        ",",
                                                                                        t.Select(x => $@"[{x.Key},{x.Value}]"))}");
            // A lifted comparison with a null Condition or null CutterCount is false, so only a
            // milling cutter with a known count of 1 or less gives NaN. For example, a count of 1
            // gives NaN and a count of 2 goes on to the formula.
            if (this.ToolCategory == null || (this.ToolCategory.IsMillingCutter && 1 >= this.Condition?.CutterCount))
            {
                return double.NaN;
            }

            // The null-conditional is redundant here, because a null ToolCategory has already
            // returned NaN above.
            return this.Calc(this.ToolCategory?.StandardFeedRateExpression);
        }


        /// <summary>
        /// 工具分類情報の演算式で、標準条件優先度を計算をします
        /// </summary>
        /// <returns>
        /// 標準条件優先度
        /// </returns>
        public double CalcStandardConditionPriority()
        {
            App.AddLog(
                MethodBase.GetCurrentMethod(),
                $@"CalcParam= Exp:{this.ToolCategory?.StandardConditionPriorityExpression}");
            // There is no cutter-count guard here, unlike the feed rate path.
            return this.Calc(this.ToolCategory?.StandardConditionPriorityExpression);
        }


        /// <summary>
        /// A blank or null expression gives NaN without being evaluated, and any exception thrown
        /// while evaluating also gives NaN. Callers can therefore only detect failure with
        /// double.IsNaN.
        /// </summary>
        private double Calc(string expression)
        {
            try
            {
                return expression.IsNullOrWhiteSpace() ? double.NaN : expression.CalcByDictionary<double>(this.GetKeyValues());
            }
            catch
            {
                return double.NaN;
            }
        }


        /// <summary>
        /// Builds the variable table with enum keys first and converts them to string keys at the
        /// end. Each parameter is added at most once, so Dictionary.Add cannot hit a duplicate.
        /// </summary>
        private Dictionary<string, object> GetKeyValues()
        {
            var keys = new Dictionary<ToolCategoryExpressionParameter, object>();
            // With no standard condition, the three Standard entries are left out of the table
            // entirely.
            if (this.StandardCondition != null)
            {
                keys.Add(ToolCategoryExpressionParameter.Standard_CutSpeed, this.StandardCondition.CutSpeed);
                keys.Add(ToolCategoryExpressionParameter.Standard_RoundFeedRate, this.StandardCondition.MmPerRev);
                keys.Add(ToolCategoryExpressionParameter.Standard_CutterFeedRate, this.StandardCondition.MmPerTooth);
            }

            if (this.Condition != null)
            {
                // A missing diameter, cutter count or maximum processing diameter is replaced by
                // 1.
                keys.Add(ToolCategoryExpressionParameter.Result_ToolDiameter, this.Condition.ToolDiameter.GetValueOrDefault(1));
                keys.Add(ToolCategoryExpressionParameter.Result_CutterCount, this.Condition.CutterCount.GetValueOrDefault(1));
                keys.Add(
                    ToolCategoryExpressionParameter.Result_XPointDia,
                    this.Condition.ProcessingDiameterMax.GetValueOrDefault(1));
            }

            // PI is the one entry that is always present, whatever conditions are set.
            keys.Add(ToolCategoryExpressionParameter.PI, Math.PI);

            // Each key is its unbracketed name with underscores turned into dots, so
            // Result_ToolDiameter is looked up as "Result.ToolDiameter" if that is its name.
            return keys.ToDictionary(x => x.Key.Key(false), x => x.Value);
        }

        public static bool IsValid(string expression, IList<ToolCategoryExpressionParameter> parameters)
        {
            return Skin.ExceptionResult(
                () =>
                    {
                        // Every listed parameter is given the dummy value 1.1 so the formula can
                        // be evaluated without real condition data. Skin.ExceptionResult turns
                        // that trial evaluation into the returned bool.
                        var keys = parameters.ToDictionary(x => x.Key(false), x => (object)1.1);
                        expression.CalcByDictionary<double>(keys);
                    });
        }
    }
}
