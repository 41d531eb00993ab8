/*
 * Lists the machines of a freshly refreshed MachineInfos in a read-only grid on load, and on a
 * double click opens a modal window that hosts a McPositionEditConfigCtrl for that row's machine.
 */
using System.Linq;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMV.Controls;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>The production machines the user can see, one row each; a double-clicked row opens the machine's pin on the map.</summary>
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
            dgv.CellDoubleClick += (s, e) =>
            {
                // Header clicks have row index -1 and are ignored; the cast holds because the grid
                // is bound to a list of MachineInfo.
                if (e.RowIndex >= 0) ShowPosition((MachineInfo)dgv.Rows[e.RowIndex].DataBoundItem);
            };
        }

        /// <summary>The machine's pin on the map, to move or delete (McPositionEditConfigCtrl).</summary>
        void ShowPosition(MachineInfo mc)
        {
            var ctrl = new McPositionEditConfigCtrl { TargetMc = mc, Dock = DockStyle.Fill };
            // The window is disposed when the dialog closes, after ShowDialog returns.
            using var form = new Form { Text = mc.McStr(","), Size = new System.Drawing.Size(900, 700) };
            form.Controls.Add(ctrl);
            // InitLazily waits for Shown, so the control's loading starts once the window is on
            // screen rather than in the constructor.
            form.Shown += (s, e) => ctrl.InitLazily();
            form.ShowDialog(this);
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
