/*
 * Extension methods that map the formula parameter enum to display names and formula variable
 * keys, using resource-backed enum info. The Standard or Result group of a parameter is decided by
 * the prefix of its dotted key. The expression evaluator relies on Key(false) producing the same
 * strings that formulas refer to.
 */
namespace Ralvero.VALVARIO.KMLib.ToolCategoryExpressions
{
    using System.Collections.Generic;
    using Ralvero.Common.Data;
    using Ralvero.VALVARIO.KMLib;
    using System.Linq;

    /// <summary>
    /// ToolCategoryExpressionParameter拡張メソッド・クラスです
    /// </summary>
    public static class ToolCategoryExpressionParameterMixIn
    {
        /// <summary>
        /// Created once per process and shared by every method here.
        /// </summary>
        private static EnumInfo<ToolCategoryExpressionParameter> Info { get; } =
            new EnumInfo<ToolCategoryExpressionParameter>(App.ResStr, "ToolCategoryExpressionParameter");

        public static List<ToolCategoryExpressionParameter> GetAll(bool withoutResult = false)
        {
            var list = Info.GetAll();
            if (withoutResult)
            {
                // Drops every parameter whose key starts with "Result", so only the standard
                // inputs and PI remain.
                list = list.Where(x => x.IsResult().Not()).ToList();
            }
            return list;
        }

        public static string Name(this ToolCategoryExpressionParameter parameter)
        {
            return Info[parameter].GetName();
        }

        public static string Key(this ToolCategoryExpressionParameter parameter, bool addBracket = true)
        {
            // Underscores in the enum info name become dots, for example Standard_CutSpeed becomes
            // "Standard.CutSpeed". Brackets are added by default, and the evaluator passes false
            // to get the bare key.
            var key = Info[parameter].Name.Replace("_", ".");
            if (addBracket)
            {
                key = key.AddBracket("{");
            }
            return key;
        }

        public static bool IsStandard(this ToolCategoryExpressionParameter parameter)
        {
            // The test is made on the dotted key rather than the enum name.
            return parameter.Key(false).StartsWith("Standard");
        }


        public static bool IsResult(this ToolCategoryExpressionParameter parameter)
        {
            return parameter.Key(false).StartsWith("Result");
        }


        public static bool IsLatchOnly(this ToolCategoryExpressionParameter parameter)
        {
            // Only Result_XPointDia is treated as latch-only.
            return parameter.Equals(ToolCategoryExpressionParameter.Result_XPointDia);
        }

    }
}
