/*
 * Builds a form with a machine list, a from–to date pair, an Excel button and a Read button above
 * a read-only table. Write sets the held plan list's machine and date span and passes the list to
 * ProductionPlanExcel.Write. Read replaces the held list with what ProductionPlanExcel.Read
 * returns and lists its plans in the table. The held list is the state the two share: a list that
 * was read is the one written next, unless another machine is chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using GalleVio.ProductionPlans;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.ProductionPlanPlugin
{
    /// <summary>Writes a machine's plan workbook for a span from the template, and reads one back into the table.</summary>
    class ProductionPlanForm : Form
    {
        readonly ComboBox cmbMc = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name", Width = 200 };
        readonly DateTimePicker dtpFrom = new DateTimePicker { Value = DateTime.Today };
        /// <summary>
        /// By default the span runs from today to 29 days on, which is 30 days inclusive.
        /// </summary>
        readonly DateTimePicker dtpTo = new DateTimePicker { Value = DateTime.Today.AddDays(29) };
        readonly DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        ProductionPlanList Plans = new ProductionPlanList();

        public ProductionPlanForm()
        {
            Text = ViewerPlugin.ResStr.Get(nameof(ViewerPlugin), 1);
            cmbMc.Items.AddRange(Program.Viewer.GetMachineInfos(true).Cast<object>().ToArray());
            var btnWrite = new Button { Text = "Excel" };
            var btnRead = new Button { Text = "Read" };
            btnWrite.Click += (s, e) => Write();
            btnRead.Click += (s, e) => Read();
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            bar.Controls.AddRange(new Control[] { cmbMc, dtpFrom, dtpTo, btnWrite, btnRead });
            foreach (var name in new[] { "Id", "OrderNo", "PartsName", "ProcessName", "PlanCount" }) dgv.Columns.Add(name, name);
            // The grid is added before the bar, so the top-docked bar is laid out first and the
            // filled grid takes the rest.
            Controls.Add(dgv);
            Controls.Add(bar);
        }

        void Write()
        {
            if (!(cmbMc.SelectedItem is MachineInfo mc)) return;
            // A list held for another machine is dropped, so its plans are not written under this
            // machine.
            if (Plans.Config.McId != mc.McId) Plans = new ProductionPlanList();
            Plans.Config.McId = mc.McId;
            Plans.Config.DateMin = dtpFrom.Value.Date;
            Plans.Config.DateMax = dtpTo.Value.Date;
            new ProductionPlanExcel().Write(this, Plans, mc, new List<PipeProcessInfo>());
        }

        void Read()
        {
            var plans = new ProductionPlanExcel().Read(this);
            // A null result leaves both the held list and the table as they were.
            if (plans == null) return;
            Plans = plans;
            dgv.Rows.Clear();
            foreach (var plan in plans.Items) dgv.Rows.Add(plan.Id, plan.OrderNo, plan.PartsName, plan.ProcessName, plan.Sum.PlanCount);
        }
    }
}
