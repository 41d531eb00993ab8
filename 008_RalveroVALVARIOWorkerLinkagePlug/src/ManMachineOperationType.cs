/*
 * Fixes which operation types the analysis treats as stop, pause, process and machine-or-PC-off;
 * the last of these maps to the no-data operation type.
 */
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
    public static class ManMachineOperationType
    {
        public static OperationType Stop { get; } = OperationType._5_Stop;
        public static OperationType Pause { get; } = OperationType._4_Pause;
        public static OperationType Process { get; } = OperationType._1_Process;
        public static OperationType McOrPcOff { get; } = OperationType._6_NoData;
    }
}
