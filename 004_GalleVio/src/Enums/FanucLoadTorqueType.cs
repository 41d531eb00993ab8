/*
 * No members are declared; a value is only the zero default.
 */
namespace GalleVio.Enums
{
    public enum FanucLoadTorqueType
    {
    }
}
