/*
 * Part of the service interface for machine lists and for reading and writing the editable
 * machine, machine type and tool type lists.
 */
using System.Collections.Generic;
using GalleVio;

namespace Ralvero.Valvario.KMC.Plugin
{
    public partial interface IWebService
    {
        MachineInfoKey GetMcInfo(string mcId);
        /// <summary>
        /// Four flags select the machine list; the tuple-returning call that follows also returns
        /// the ids that have full access.
        /// </summary>
        List<MachineInfoKey> GetMcInfos(bool myCompanyOnly, bool enableOnly, bool strokesRefresh, bool addDataDisclosureToMaker);
        List<MachineInfoKey> GetMcList(bool enableOnly);
        (List<MachineInfoKey> mcInfos, List<string> fullAccessMcIds) GetAllMcInfosAndFullAccessMcIds(bool enableOnly, bool strokesRefresh);
        List<MachineInfoKey> GetMcInfosForToolMaker();
        List<MachineInfoKey> GetEditMcList();
        void SetEditMcList(List<MachineInfoKey> list);
        List<string> GetEditMcTypeList();
        void SetEditMcTypeList(List<string> list);
        List<string> GetEditToolTypeList();
        void SetEditToolTypeList(List<string> list);
        List<string> GetToolTypeList();
    }
}
