/*
 * Inspection display unit; Monthly is value 0, so it is the default.
 */
namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances
{
    public enum InspectionDisplayUnit
    {
        Monthly,
        Daily
    }

}
