/*
 * Describes the parameters allowed in chip discharge expressions and checks expressions against
 * them. Parameter names, display names and the IsFunction, ArgNum and Example values all come from
 * an EnumInfo loaded from App.ResStr under the enum's name. ChipDischargeExpression uses the
 * unbracketed keys of non-function parameters as variables when it test-evaluates an expression.
 */
using Ralvero.Common.Data;
using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLib.ChipDischargeExpressions;

namespace Ralvero.VALVARIO.KMLib.ChipDischargeExpressions
{
    public static  class ChipDischargeExpressionParameterMixIn
    {
        #region static
        private static EnumInfo<ChipDischargeExpressionParameter> Info { get; } = new EnumInfo<ChipDischargeExpressionParameter>(App.ResStr, nameof(ChipDischargeExpressionParameter));

        public static List<ChipDischargeExpressionParameter> GetAll() => Info.GetAll();
        public static List<ChipDischargeExpressionParameter> GetAllWithoutFunction() => Info.GetAll().Where(x => !x.IsFunction()).ToList();
        public static List<ChipDischargeExpressionParameter> GetAllFunction() => Info.GetAll().Where(x => x.IsFunction()).ToList();
        #endregion

        public static string Name(this ChipDischargeExpressionParameter parameter) => Info[parameter].GetName();
        public static string Key(this ChipDischargeExpressionParameter parameter, bool addBracket = true)
        {
            var name = Info[parameter].Name;
            // Plain parameters are wrapped by AddBracket("{") when addBracket is true; function
            // names are never wrapped, whatever addBracket says.
            return parameter.IsFunction().Not() && addBracket? name.AddBracket("{") : name;
        }
        public static bool IsFunction(this ChipDischargeExpressionParameter parameter) => Info[parameter].GetValue<bool>(nameof(IsFunction));
        public static int ArgNum(this ChipDischargeExpressionParameter parameter) => Info[parameter].GetValue<int>(nameof(ArgNum));
        public static string Example(this ChipDischargeExpressionParameter parameter) => Info[parameter].GetValue<string>(nameof(Example));

        public static string KeyAndOption(this ChipDischargeExpressionParameter parameter)
        {
            var key = parameter.Key(true);
            if (parameter.IsFunction())
            {
                // A function with ArgNum 2 gives "#,#", which is bracketed with "[" and appended
                // after the key.
                var args = parameter.ArgNum().Times(_ => "#").JoinStr(",");
                key += args.AddBracket("[");
            }
            return key;
        }
    }

    //////////////////////////////////////////////////
    public class ChipDischargeExpression
    {
        #region static
        public static bool IsValid(string expression) => IsValid(expression, ChipDischargeExpressionParameterMixIn.GetAllWithoutFunction());
        public static bool IsValid(string expression, IList<ChipDischargeExpressionParameter> parameters)
        {
            // An empty or whitespace-only expression counts as valid without being evaluated.
            if (expression.IsNullOrWhiteSpace())
            {
                return true;
            }

            return IsCalculable(expression, parameters);
        }


        #endregion

        public static bool IsCalculable(string expression, IList<ChipDischargeExpressionParameter> parameters) => Ralvero.Common.Data.Skin.ExceptionResult(() =>
        {
            // Every plain parameter becomes a variable with the same value 1.1, and function
            // parameters are left out even if passed in. The result is whatever
            // Skin.ExceptionResult reports for the evaluation; the computed number itself is
            // discarded.
            var dic = parameters
                .Where(x => x.IsFunction().Not())
                .ToDictionary(x => x.Key(false), x => 1.1 as object);
            expression.CalcByDictionary<double>(dic);
        });
    }
}
