using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio;

namespace Ralvero.Valvario.KMC
{
    // Machines (kind MachineInfo, id = machine id), machine and tool types (McType, ToolType, id = name).
    public partial class WebService
    {
        /// <summary> Names the server on host (same port) that calls go to when the main one cannot be reached, and the machine served. </summary>
        public void InitFallbackService(bool enabled, string host, MachineInfoKey mc)
        {
            IsFallback = enabled;
            FallbackUrl = enabled ? new UriBuilder(_url ?? ServerUrlSetting) { Host = host }.Uri.ToString() : null;
            if (!string.IsNullOrEmpty(mc?.McId)) McId = mc.McId;
        }

        public MachineInfoKey GetMcInfo(string mcId) => Get<MachineInfoKey>("MachineInfo", mcId);

        /// <summary> The machines (enabled ones only when enableOnly; those of the account's company when myCompanyOnly). </summary>
        public List<MachineInfoKey> GetMcInfos(bool myCompanyOnly, bool enableOnly, bool strokesRefresh, bool addDataDisclosureToMaker) =>
            Find<MachineInfoKey>("MachineInfo", new { Enabled = enableOnly ? true : (bool?)null, Company = myCompanyOnly ? (string)Account["Company"] : null });

        public List<MachineInfoKey> GetMcList(bool enableOnly) => GetMcInfos(false, enableOnly, false, false);

        /// <summary> All machines, and the ids of those the account has full access to (all for a master). </summary>
        public (List<MachineInfoKey> mcInfos, List<string> fullAccessMcIds) GetAllMcInfosAndFullAccessMcIds(bool enableOnly, bool strokesRefresh)
        {
            var mcs = GetMcInfos(false, enableOnly, strokesRefresh, false);
            var full = IsMasterId() ? mcs.Select(x => x.McId).ToList() : Account["FullAccessMcIds"]?.ToObject<List<string>>() ?? new List<string>();
            return (mcs, full);
        }

        public List<MachineInfoKey> GetMcInfosForToolMaker() => Find<MachineInfoKey>("MachineInfo", new { DataDisclosureToToolMaker = true });

        public List<MachineInfoKey> GetEditMcList() => GetMcInfos(false, false, false, false);
        public void SetEditMcList(List<MachineInfoKey> list) => list.ForEach(x => Put("MachineInfo", x.McId, x));
        public List<string> GetEditMcTypeList() => FindWithIds<object>("McType").Select(x => x.id).ToList();
        public void SetEditMcTypeList(List<string> list) => list.ForEach(x => Put("McType", x, new { Name = x }));
        public List<string> GetEditToolTypeList() => GetToolTypeList();
        public void SetEditToolTypeList(List<string> list) => list.ForEach(x => Put("ToolType", x, new { Name = x }));
        public List<string> GetToolTypeList() => FindWithIds<object>("ToolType").Select(x => x.id).ToList();
    }
}
