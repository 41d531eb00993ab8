/*
 * Tool list kinds; Common is value 0 and so the default.
 */
namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    public enum ToolListType
    {
        Common, Used, Temporary
    }
}
