/*
 * Tool part kinds a model number can refer to, with ToolChip first.
 */
namespace Ralvero.VALVARIO.KMLib.ToolRelated.ToolUnitedSearch
{
    public enum ModelNoType
    {
        ToolChip, CutterHead, Holder, Arbor
    }
}
