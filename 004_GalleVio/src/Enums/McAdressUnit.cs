/*
 * Declared with no members; its default value is zero, unnamed.
 */
namespace GalleVio.Enums
{
    public enum McAdressUnit
    {
    }
}
