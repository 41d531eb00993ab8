/*
 * Four layouts for a maintenance item control, with FullEditable as the default 0.
 */
namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances
{
    public enum McMaintenanceItemCtrlMode
    {
        FullEditable,
        FullReadOnly,
        Short,
        ShortWithDocuments
    } 
}
