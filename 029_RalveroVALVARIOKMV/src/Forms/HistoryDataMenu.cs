using System.Collections.Generic;
using System.Windows.Forms;
using GalleVio;
using GalleVio.AzureDb;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.AppDashBoards;
using Ralvero.VALVARIO.KMV.DataSources;
using Ralvero.VALVARIO.KMV.HistoryDataSearches;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>
    /// Opened by a double click on a history row with the row and its search context. The tree names
    /// no action of the menu, so it shows the row's values.
    /// </summary>
    public class HistoryDataMenu : Form
    {
        public MessageType TargetMessage { get; set; }
        public ColumnsBase TargetValue { get; set; }
        public List<ColumnsBase> TargetValues { get; set; }
        public HistorySearchCondition SearchCondition { get; set; }
        public bool McInfoSearchEnabled { get; set; }
        public List<MachineInfo> SelectedMcInfos { get; set; }
        public List<MachineInfo> AllMcs { get; set; }
        public Dictionary<QualityDataKey, bool> IsExistQualityDatas { get; set; }
        public Dictionary<string, bool> ExistParts3DData { get; set; }
        public Dictionary<string, bool> ExistMachine3DData { get; set; }
        public AppDashboardSeq DashboardSeq { get; set; }

        readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };

        public HistoryDataMenu()
        {
            Controls.Add(grid);
            Size = new System.Drawing.Size(400, 500);
            StartPosition = FormStartPosition.CenterParent;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            Text = TargetMessage.ToString();
            grid.SelectedObject = TargetValue;
        }
    }
}
