/*
 * Declared with no names; its default value is plain zero.
 */
namespace GalleVio.Enums
{
    public enum LifeMacroValueType
    {
    }
}
