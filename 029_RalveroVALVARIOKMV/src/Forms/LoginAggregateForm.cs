/*
 * An MDI child that reads the usage records from Program.Service when it loads, binds them to a
 * read-only grid and, when Excel is pressed, writes the same list to an xlsx file the user picks.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalleVio;
using Ralvero.Common;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>The users' logins and use of the viewer, from the service; Excel writes them by month and day.</summary>
    public class LoginAggregateForm : MdiChildFormBase
    {
        readonly DataGridView dgv = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
        };

        /// <summary>
        /// Replaced by the service's list on load; the export writes this list.
        /// </summary>
        List<UsageInfo> Infos { get; set; } = new List<UsageInfo>();

        public LoginAggregateForm()
        {
            var btnExcel = new Button { Text = "Excel", Dock = DockStyle.Left, Width = 100 };
            btnExcel.Click += (_, _) => OutputExcel();
            pnlTool.Controls.Add(btnExcel);
            pnlMain.Controls.Add(dgv);
            ConfigPanelVisible = false;
            Text = Program.ResStr.Get("MenuForm", 25);
        }

        public static string GetMenuId() => nameof(LoginAggregateForm);

        public override string MenuId => GetMenuId();

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Read once per opening; the grid does not refresh afterwards.
            Infos = Program.Service.GetUsageInfos();
            dgv.DataSource = Infos;
        }

        void OutputExcel()
        {
            // An empty path means no file was chosen, and nothing is written.
            var path = Utils.SelectWriteFile(this, "xlsx", "");
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            // A false result from the writer shows the generic error box; no detail is passed.
            if (UsageInfoExcel.OutputExcel(Infos, path) == false)
            {
                Program.ShowErrMsgBox();
            }
        }
    }
}
