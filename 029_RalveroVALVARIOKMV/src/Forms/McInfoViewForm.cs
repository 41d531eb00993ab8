using System.Linq;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>The production machines the user can see, one row each.</summary>
    public class McInfoViewForm : MdiChildFormBase
    {
        readonly DataGridView dgv = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
        };

        public McInfoViewForm()
        {
            pnlMain.Controls.Add(dgv);
            ConfigPanelVisible = false;
            ToolPanelVisible = false;
            Text = Program.ResStr.Get("MenuForm", 20);
        }

        public static string GetMenuId() => nameof(McInfoViewForm);

        public override string MenuId => GetMenuId();

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            var mcs = new MachineInfos();
            mcs.Refresh(false);
            dgv.DataSource = mcs.ToList();
        }
    }
}
