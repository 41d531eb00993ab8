/*
 * Builds the screen in code and shows whatever GetGridSource gives for Seq in a read-only grid.
 * The OK button runs Search, which reloads the same Seq and redraws, and the first showing runs
 * ShowResult, so a Seq given already filled appears at once. Subclasses override GetGridSource to
 * show another view of the same result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.CutResults;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.ShareConfigs;

namespace Ralvero.VALVARIO.KMV.DataViews
{
    /// <summary>
    /// The process data of one cycle: the operations of the cut result held by Seq. With
    /// SearchEnabled the machine and cycle start are chosen at the top and read again.
    /// </summary>
    public class CutResultForm : MdiChildFormBase
    {
        readonly ComboBox cboMc = new ComboBox { Dock = DockStyle.Left, Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly DateTimePicker dtpCutBegin = new DateTimePicker { Dock = DockStyle.Left, Width = 200, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy/MM/dd HH:mm:ss" };
        readonly Button btnSearch = new Button { Dock = DockStyle.Left, Text = "OK" };
        readonly DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public CutResultForm() : this(new CutResultSeq())
        {
        }

        public CutResultForm(CutResultSeq seq)
        {
            Seq = seq;
            ConfigPanelVisible = false;
            pnlMain.Controls.Add(dgv);
            // Docked controls are laid out from the last added, so adding the button first and the
            // machine list last puts them left to right as machine, time, OK.
            pnlTool.Controls.Add(btnSearch);
            pnlTool.Controls.Add(dtpCutBegin);
            pnlTool.Controls.Add(cboMc);
            // In the designer nothing past this point runs: no resource lookup, no machine list
            // read and no handlers.
            if (Program.IsDesignMode) return;

            Gui.Init(this);
            Text = TargetFormType.CutResult.Name();
            // Starts hidden; setting it false also hides the tool panel, and the machine list is
            // read only when a caller sets it true.
            SearchEnabled = false;
            btnSearch.Click += (s, e) => Search();
            Shown += (s, e) => ShowResult();
        }

        public CutResultSeq Seq { get; }

        bool searchEnabled;

        /// <summary>Offers the machine and cycle choice; the machine list is read when it is first shown.</summary>
        public bool SearchEnabled
        {
            get => searchEnabled;
            set
            {
                searchEnabled = ToolPanelVisible = value;
                // Filled once: later true settings skip the database read because the list already
                // has items.
                if (value && cboMc.Items.Count == 0 && !Program.IsDesignMode)
                {
                    cboMc.Items.AddRange(Program.DbManager.GetMcList(false, true, false, false, true).ToArray());
                    cboMc.DisplayMember = nameof(MachineInfo.Name);
                }
            }
        }

        public static string GetMenuId() => "ProcessData";

        public override string MenuId => GetMenuId();

        /// <summary>What the grid shows of the result.</summary>
        protected virtual object GetGridSource() => Seq.Result.IsNull ? null : Seq.Operations;

        void Search()
        {
            // Nothing happens until a machine is chosen.
            if (!(cboMc.SelectedItem is MachineInfo mc)) return;
            try
            {
                Seq.RefreshCutResult(dtpCutBegin.Value, mc, new LoadResultConfig());
            }
            catch (Exception ex)
            {
                // On a failed read the grid keeps showing what it showed before.
                Program.ShowErrMsgBox(ex);
                return;
            }
            ShowResult();
        }

        void ShowResult() => dgv.DataSource = GetGridSource();
    }
}
