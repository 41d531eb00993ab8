using System;
using System.Collections.Generic;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.ViewerPluginBase.FuncArgses
{
    /// <summary>What the viewer asks a plug-in to show worker link data for: machines and a date span.</summary>
    public class ShowWorkerLinkDataCondition
    {
        public List<MachineInfo> SearchMcs { get; set; } = new List<MachineInfo>();
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
