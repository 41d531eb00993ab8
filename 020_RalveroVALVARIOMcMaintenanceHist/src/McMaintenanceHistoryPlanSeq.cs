using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.McMaintenanceHistoryPlanPlugin
{
    /// <summary>Opens the history/plan list; DataSeq searches and arranges its data.</summary>
    internal class McMaintenanceHistoryPlanSeq
    {
        /// <summary>Calendar key under which the entries of all machines of a day are gathered.</summary>
        public string McIdForAllMc => "";

        public Config Config => ViewerPlugin.Config;

        /// <summary>The machines of the user that the condition selects.</summary>
        public List<MachineInfo> GetDisplayMcs(SearchCondition condition) =>
            Program.Viewer.GetMachineInfos(true).Where(x => condition.SelectedMcIdList.Contains(x.McId)).ToList();

        public void Show() => Program.Viewer.AddChildForm(new McMaintenanceHistoryPlanForm(this));
    }
}
