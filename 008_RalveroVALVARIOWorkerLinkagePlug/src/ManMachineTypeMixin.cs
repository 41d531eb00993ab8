/*
 * Classifies machine operations against the worker linked to the machine and gives each
 * classification a display name, a legend name and a chart colour. SelectType combines the
 * operation type, the worker's area link and whether the worker is on the same machine into a
 * ManMachineType. The other extension methods map that type to resource strings and colours, and
 * throw NotSupportedException for any type they do not list.
 */
using System;
using GalleVio.Repository;
using Ralvero.VALVARIO.KMLib.Operation;
using System.Drawing;
using Ralvero.Common;
using Ralvero.VALVARIO.KMLib;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.WorkerDataLinkages;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
    public static class ManMachineTypeMixin
    {
        /// <summary>
        /// True for the seven types tied to a linked area; Process_Unknown, Stop_Unknown and
        /// McOrPcOff are excluded.
        /// </summary>
        public static bool UseAreaInfo(this ManMachineType type)
        {
            return type.EqualsAny(ManMachineType.Process_InsideWork, ManMachineType.Process_OutsideWork, ManMachineType.Stop_InsideWork, ManMachineType.Stop_OutsideWork, ManMachineType.Stop_MultiWork, ManMachineType.Process_Other, ManMachineType.Stop_Other);
        }
        public static ManMachineType SelectType(string mcId, Operation operation, ManInfo manInfo, bool isMultiState)
        {
            // When manInfo is null, areaInfo is null too, so the process and stop branches return
            // their Unknown type before isMyWork is used.
            bool isMyWork = mcId == manInfo?.McId;
            var areaInfo = manInfo?.LinkAreaInfo;
            if (operation.Type == ManMachineOperationType.Process)
            {
                // A specific process type needs both an area and the worker on this machine.
                // isMultiState is not read here, so another machine's worker gives
                // Process_Unknown.
                if (areaInfo == null) { return ManMachineType.Process_Unknown; }
                if (isMyWork && areaInfo.WorkType == AreaWorkType.InsideWork) { return ManMachineType.Process_InsideWork; }
                if (isMyWork && areaInfo.WorkType == AreaWorkType.OutsideWork) { return ManMachineType.Process_OutsideWork; }
                if (isMyWork && areaInfo.WorkType == AreaWorkType.None) { return ManMachineType.Process_Other; }
                if (isMyWork.Not()) { return ManMachineType.Process_Unknown; };     // areaInfoのworkTypeの値に参照順が依存するので、けっこう危ないコードかも。
                return ManMachineType.Process_Unknown;
            }
            else if (operation.Type == ManMachineOperationType.Stop || operation.Type == ManMachineOperationType.Pause)
            {
                // Stop and pause share these rules. A worker on machine B while A is paused with
                // isMultiState set gives Stop_MultiWork for A; without isMultiState it gives
                // Stop_Unknown. A paused A with its own worker in an inside-work area gives
                // Stop_InsideWork.
                if (areaInfo == null) { return ManMachineType.Stop_Unknown; }
                if (isMyWork && areaInfo.WorkType == AreaWorkType.InsideWork) { return ManMachineType.Stop_InsideWork; }
                if (isMyWork && areaInfo.WorkType == AreaWorkType.OutsideWork) { return ManMachineType.Stop_OutsideWork; }
                if (isMyWork && areaInfo.WorkType == AreaWorkType.None) { return ManMachineType.Stop_Other; }
                if (isMyWork.Not() && isMultiState) { return ManMachineType.Stop_MultiWork; }    // isMyWorkの値やとりえる値に参照順序が依存するのでけっこうあぶないコードかも
                if (isMyWork.Not() && isMultiState.Not()) { return ManMachineType.Stop_Unknown; }
                // Reached when the worker is on this machine but the area work type is none of the
                // three listed values.
                return ManMachineType.Stop_Unknown;
            }
            else if (operation.Type == ManMachineOperationType.McOrPcOff)
            {
                return ManMachineType.McOrPcOff;
            }

            // Any operation type other than process, stop, pause and machine-or-PC-off ends here.
            throw new NotSupportedException($"Not supported state. Operation={operation.Type}, AreaWorkType={areaInfo?.WorkType}, IsMultiState={isMultiState}");
        }

        /// <summary>
        /// Display names come from resources 1 to 10, and GraphLegendName uses 11 to 20 in the same
        /// type order, so a new type needs a case in both.
        /// </summary>
        public static string Name(this ManMachineType type)
        {
            switch (type)
            {
                case ManMachineType.Process_Unknown: { return ResStr(1); }
                case ManMachineType.Process_InsideWork: { return ResStr(2); }
                case ManMachineType.Process_OutsideWork: { return ResStr(3); }
                case ManMachineType.Stop_InsideWork: { return ResStr(4); }
                case ManMachineType.Stop_OutsideWork: { return ResStr(5); }
                case ManMachineType.Stop_MultiWork: { return ResStr(6); }
                case ManMachineType.Stop_Unknown: { return ResStr(7); }
                case ManMachineType.Process_Other: { return ResStr(8); }
                case ManMachineType.Stop_Other: { return ResStr(9); }
                case ManMachineType.McOrPcOff: { return ResStr(10); }
                default:
                    throw new NotSupportedException();

            }

        }

        public static string GraphLegendName(this ManMachineType type)
        {
            switch (type)
            {
                case ManMachineType.Process_Unknown: { return ResStr(11); }
                case ManMachineType.Process_InsideWork: { return ResStr(12); }
                case ManMachineType.Process_OutsideWork: { return ResStr(13); }
                case ManMachineType.Stop_InsideWork: { return ResStr(14); }
                case ManMachineType.Stop_OutsideWork: { return ResStr(15); }
                case ManMachineType.Stop_MultiWork: { return ResStr(16); }
                case ManMachineType.Stop_Unknown: { return ResStr(17); }
                case ManMachineType.Process_Other: { return ResStr(18); }
                case ManMachineType.Stop_Other: { return ResStr(19); }
                case ManMachineType.McOrPcOff: { return ResStr(20); }
                default:
                    throw new NotSupportedException();

            }
        }

        /// <summary>
        /// Process and stop types of the same area share one colour. Process_Unknown takes the
        /// process operation colour and McOrPcOff the power-off colour.
        /// </summary>
        public static System.Drawing.Color Color(this ManMachineType type)
        {
            switch (type)
            {
                case ManMachineType.Process_Unknown: { return OperationType._1_Process.GraphColor(); }
                case ManMachineType.Process_InsideWork: { return WorkerStateType.Exists.GraphColor(AreaWorkType.InsideWork); }
                case ManMachineType.Process_OutsideWork: { return WorkerStateType.Exists.GraphColor(AreaWorkType.OutsideWork); }
                case ManMachineType.Stop_InsideWork: { return WorkerStateType.Exists.GraphColor(AreaWorkType.InsideWork); }
                case ManMachineType.Stop_OutsideWork: { return WorkerStateType.Exists.GraphColor(AreaWorkType.OutsideWork); }
                case ManMachineType.Stop_MultiWork: { return System.Drawing.Color.LightGray; }
                case ManMachineType.Stop_Unknown: { return System.Drawing.Color.DimGray; }
                case ManMachineType.Process_Other: { return WorkerStateType.Exists.GraphColor(AreaWorkType.None); }
                case ManMachineType.Stop_Other: { return WorkerStateType.Exists.GraphColor(AreaWorkType.None); }
                case ManMachineType.McOrPcOff: { return OperationType._7_PowerOff.GraphColor(); }
                default:
                    throw new NotSupportedException();
            }

        }

        /// <summary>
        /// Exactly the four Process_ types count as processing.
        /// </summary>
        public static bool IsProcess(this ManMachineType type)
        {
            return type.EqualsAny(ManMachineType.Process_Unknown, ManMachineType.Process_InsideWork, ManMachineType.Process_OutsideWork, ManMachineType.Process_Other);
        }

        /// <summary>Chart colour of a worker state in an area: inside green, outside orange, other khaki.</summary>
        public static System.Drawing.Color GraphColor(this WorkerStateType state, AreaWorkType area)
        {
            // Any state other than Exists is dim gray, the same colour that Color gives
            // Stop_Unknown.
            if (state != WorkerStateType.Exists) { return System.Drawing.Color.DimGray; }
            return area switch
            {
                AreaWorkType.InsideWork => System.Drawing.Color.MediumSeaGreen,
                AreaWorkType.OutsideWork => System.Drawing.Color.Orange,
                _ => System.Drawing.Color.Khaki,
            };
        }

        /// <summary>
        /// Strings are looked up under the name ManMachineType, not under this class's name.
        /// </summary>
        private static string ResStr(int no) { return ViewerPlugin.ResStr.Get(nameof(ManMachineType), no); }
    }
}
