/*
 * Outcomes of a tools search; Success is 0 and GetZero is 3.
 */
namespace Ralvero.VALVARIO.KMLib.ToolRelated.ToolUnitedSearch
{
    public enum ToolsUnitedSearchResultType
    {
        Success, Failure, ToolsUnitedErr, GetZero
    }
}
