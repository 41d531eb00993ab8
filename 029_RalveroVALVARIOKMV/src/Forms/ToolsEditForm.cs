using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleVio.SqlServerModel;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.ToolRelated;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>
    /// The cutting tools a machine's logger registered (from the data warehouse); the web search
    /// button hands the selected tool, with the tool masters to name its maker, to OnToolWebSearchDele.
    /// </summary>
    public class ToolsEditForm : MdiChildFormBase
    {
        readonly DataGridView dgv = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
        };

        readonly ToolInfos infos = new ToolInfos();

        List<Tool> tools = new List<Tool>();

        public ToolsEditForm()
        {
            var btnMc = new Button { Text = "...", Dock = DockStyle.Left, Width = 100 };
            var btnWebSearch = new Button { Text = "Web", Dock = DockStyle.Left, Width = 100 };
            btnMc.Click += (_, _) => SelectMc();
            btnWebSearch.Click += (_, _) => WebSearch();
            pnlTool.Controls.Add(btnWebSearch);
            pnlTool.Controls.Add(btnMc);
            pnlMain.Controls.Add(dgv);
            ConfigPanelVisible = false;
            Text = Program.ResStr.Get("MenuForm", 21);
        }

        public static string GetMenuId() => nameof(ToolsEditForm);

        public override string MenuId => GetMenuId();

        public bool EnableAutoDisplaySoftKey { get; set; }

        public Action<Tuple<ToolInfos, Tool>> OnToolWebSearchDele { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (EnableAutoDisplaySoftKey)
            {
                SoftKeyControl.SetKeyboardEvent(this);
            }
            infos.GetFromServer(Program.Service);
            SelectMc();
        }

        void SelectMc()
        {
            var mcs = new MachineInfos();
            mcs.Refresh(false);
            var mc = mcs.SelectItem(this);
            if (mc == null)
            {
                return;
            }
            tools = Program.Service.GetLoggerTools(mc.McId).Select(Tool.FromDwhTool).ToList();
            dgv.DataSource = tools.Select(x => new { x.No, Name = x.ToName(), x.ModelNo1, Maker = infos.FindManufacture(x.Tool_ChipMaker).GetName() }).ToList();
        }

        void WebSearch()
        {
            if (dgv.CurrentRow == null || OnToolWebSearchDele == null)
            {
                return;
            }
            OnToolWebSearchDele(Tuple.Create(infos, tools[dgv.CurrentRow.Index]));
        }
    }
}
