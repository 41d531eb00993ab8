/*
 * Three display modes for an item control: Header, View and Edit.
 */
namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Ctrls
{
    public enum ConfirmResultItemCtrlMode
    {
        Header,View,Edit
    }
}
