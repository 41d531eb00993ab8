/*
 * Declared with no members; only the zero default value exists.
 */
namespace GalleVio.Enums
{
    public enum AxisTorqueChara
    {
    }
}
