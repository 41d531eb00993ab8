/*
 * Measures a tool change can be counted by, such as count, time, distance, power or cut force;
 * Count is the zero default.
 */
namespace GalleVio.Enums
{
    public enum ToolChangeValueType
    {
        Count,
        Time,
        Distance,
        Power,
        Electricity,
        Electricity_CO2,
        ToolMng,
        WorkNumber,
        UsedTime,
        Used,
        MovementDistance,
        MovementDistance2,
        CutForce,
        CutForceDistance,
        Macro,
        AmountOfLifeOver,
    }
}
