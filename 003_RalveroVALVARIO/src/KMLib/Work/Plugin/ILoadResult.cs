/*
 * Exposes a load result: its operations, program infos and operation spans, the operations of each
 * added machine keyed by machine, and the config used to build it.
 */
using Ralvero.VALVARIO.KMLib.Mc.Plugin;
using Ralvero.VALVARIO.KMLib.Operation.Plugin;
using Ralvero.VALVARIO.KMLib.Plugin;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib.Work.Plugin
{
    public interface ILoadResult
    {
        IOperations GetOperations();
        IMcPrgInfos GetPrgInfos();
        IOperationSpans GetOperationSpans();
        Dictionary<MachineInfo, IOperations> GetAddMcOperations();
        ILoadResultConfig Config { get; }
    }
}
