/*
 * Tool category expression parameters; each carries a KeyValue under key Name, numbered 1 to 7,
 * one above its enum value of 0 to 6.
 */
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.ToolCategoryExpressions
{
    public enum ToolCategoryExpressionParameter
    {
        [KeyValue("Name", 1)] Standard_CutSpeed,
        [KeyValue("Name", 2)] Standard_RoundFeedRate,
        [KeyValue("Name", 3)] Standard_CutterFeedRate,

        [KeyValue("Name", 4)] Result_ToolDiameter,
        [KeyValue("Name", 5)] Result_CutterCount,
        [KeyValue("Name", 6)] PI,
        [KeyValue("Name", 7)] Result_XPointDia,
    }
}
