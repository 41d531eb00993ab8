/*
 * Welder operating modes; Manual is the only one declared.
 */
namespace GalleVio.Robot
{
    public enum WelderOperatingMode
    {
        Manual,
    }
}
