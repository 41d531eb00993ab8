/*
 * Kinds of NC minimum unit; Hight, Middle, Low, VeryLow and VeryLow2 follow the first five.
 */
namespace GalleVio.Enums
{
    public enum NcMinimumUnitType
    {
        Fanuc,
        Fanuc30i,
        FanucMachiningCenter,
        FanucRobodrill,
        Mitsubishi,
        Hight,
        Middle,
        Low,
        VeryLow,
        VeryLow2,
    }
}
