/*
 * Internal kinds of tool parameter to convert: ten members valued 0 through 9.
 */
namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    internal enum ToolConvertParamType
    {
        Category,
        CutterNum,
        Dia,
        Material,
        ProcessType,
        NoseR,
        EdgeType,
        AngleHead,
        Length,
        ModelNum
    }
}
