using System.Linq.Expressions;
using Ralvero.Common.Data;

namespace GalleVio.Ai
{
    /// <summary>The operators of a value filter as the editor shows them.</summary>
    public static class ExpressionTypeMixIn
    {
        public static string Symbol(this ExpressionType op) => op == ExpressionType.LessThan ? "<" : "<=";

        public static string Name(this ExpressionType op) => Info[op].GetName();

        static readonly EnumInfo<ExpressionType> Info = new EnumInfo<ExpressionType>(PipeApp.ResStr, nameof(ExpressionType));
    }
}
