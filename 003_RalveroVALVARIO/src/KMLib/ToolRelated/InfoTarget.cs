/*
 * Scope of a tool info: Common, Lathe or Milling, with Common as the default.
 */
namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    public enum InfoTarget
    {
        Common, Lathe, Milling
    }
}
