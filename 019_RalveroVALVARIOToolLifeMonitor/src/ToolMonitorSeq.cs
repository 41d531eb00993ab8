/*
 * Keeps the monitor's data between refreshes: the selected machines, each machine's tool lives
 * from the viewer service, and the schedule data that ChartsSeq fills. Refresh reloads machines
 * and tool lives and then asks ChartsSeq to refill DbData, so it has to run before the charts are
 * read. The machine selection lives in the shared plug-in Config, so SelectMcs changes what the
 * next Refresh loads.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleVio.SqlServerModel;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMVL.CalcSchedules;
using Ralvero.VALVARIO.ToolLifeMonitor.LifeCharts;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.ToolLifeMonitor
{
    /// <summary>ツール監視メインフロー: the selected machines, their tool lives, jobs and wear rates.</summary>
    internal class ToolMonitorSeq
    {
        public Config Config => ViewerPlugin.Config;
        public List<MachineInfo> Mcs { get; private set; } = new List<MachineInfo>();
        public ChartsSeq ChartsSeq { get; }
        public ScheduleDbData DbData { get; } = new ScheduleDbData();
        /// <summary>
        /// Keyed by machine ID; each Refresh clears and refills it.
        /// </summary>
        Dictionary<string, List<ToolLife>> ToolLives { get; } = new Dictionary<string, List<ToolLife>>();

        public ToolMonitorSeq() => ChartsSeq = new ChartsSeq(this, Config.Search);

        /// <summary>Tools with a life set, of the machine.</summary>
        public List<ToolLife> GetTargetToolLife(string mcId) =>
            (ToolLives.TryGetValue(mcId, out var lives) ? lives : new List<ToolLife>()).Where(x => !x.ToolLifeNotSet).ToList();

        public void Refresh()
        {
            // A machine missing from the viewer's list is dropped even if its ID is still
            // selected.
            Mcs = Program.Viewer.GetMachineInfos(true).Where(x => Config.Search.SelectedMcs.Contains(x.McId)).ToList();
            ToolLives.Clear();
            // One service call per machine. GetTargetToolLife returns an empty list for a machine
            // not loaded here and skips tools without a set life.
            foreach (var mc in Mcs) ToolLives[mc.McId] = Program.Viewer.Service.GetToolLife(mc.McId);
            ChartsSeq.RefreshDbData(DbData);
        }

        /// <summary>The machine-choice dialog; the machines chosen are kept in the settings. False when cancelled.</summary>
        public bool SelectMcs(IWin32Window owner)
        {
            var mcs = Program.Viewer.GetMachineInfos(true);
            // The dialog opens with the currently saved machines already chosen.
            var selected = mcs.SelectItemsAndSuccess(owner, false, mcs.Where(x => Config.Search.SelectedMcs.Contains(x.McId)).ToList());
            if (selected.IsFail) return false;
            // Only the IDs are stored, and the setting is replaced rather than merged.
            Config.Search.SelectedMcs = selected.Value.Select(x => x.McId).ToList();
            return true;
        }

        public void Show() => Program.Viewer.AddChildForm(new MonitorForm(this));
    }
}
