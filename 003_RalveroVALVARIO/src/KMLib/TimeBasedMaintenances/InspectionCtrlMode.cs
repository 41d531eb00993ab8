/*
 * Edit levels for an inspection control; Editable is the default value 0.
 */
namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances
{
    public enum InspectionCtrlMode
    {
        Editable,
        EditableOnlyReport,
        ReadOnly
    }
}
