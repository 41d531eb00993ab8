/*
 * Lists the target form kinds, from CutResult at 0 through Plugin at 10, in declaration order.
 */
namespace Ralvero.VALVARIO.KMLib.ShareConfigs
{
    public enum TargetFormType
    {
        CutResult,
        LoadEqualize,
        TimeChart,
        CutResultOverlay,
        Bbs,
        MultiLoadEqualize,
        MakerChat,
        RealtimeOperatingStatus,
        MachineInfo,
        HistoryDataSearch,
        Plugin
    }
}
