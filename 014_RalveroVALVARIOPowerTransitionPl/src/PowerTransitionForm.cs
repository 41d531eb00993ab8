/*
 * Window where the user picks a date span, a grouping and an aggregation, runs a search and
 * exports the result. Search packs the picker and combo values into a PowerTransitionConfig and
 * builds a PowerTransitionResult from the viewer's refreshed machine infos. It then rebuilds the
 * grid with a name column, one column per date text and one row per item. The result is kept in a
 * field so the Excel button can write it later, and the % checkbox is read only at export time.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GalleVio.AzureDb;
using GalleVio.AzureDb.Plugin;
using Ralvero.VALVARIO.KMVL;
using Program = Ralvero.VALVARIO.ViewerPluginBase.Program;

namespace Ralvero.VALVARIO.PowerTransitionPlugin
{
    /// <summary>Span, grouping and unit of the power transition; the result as a table and its Excel output.</summary>
    class PowerTransitionForm : Form
    {
        /// <summary>
        /// The default span runs from one month ago to today.
        /// </summary>
        readonly DateTimePicker dtpStart = new DateTimePicker { Value = DateTime.Today.AddMonths(-1) };
        readonly DateTimePicker dtpEnd = new DateTimePicker { Value = DateTime.Today };
        readonly ComboBox cmbGroup = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DataSource = TransitionGroupTypeMixIn.GetAll() };
        readonly ComboBox cmbAggregate = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DataSource = new[] { AggregateType.Daily, AggregateType.Weekly, AggregateType.Monthly } };
        readonly CheckBox chkPercentage = new CheckBox { Text = "%", AutoSize = true };
        readonly DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        /// <summary>
        /// Null until the first search; each search replaces it.
        /// </summary>
        PowerTransitionResult Result;

        public PowerTransitionForm()
        {
            Text = ViewerPlugin.ResStr.Get(nameof(ViewerPlugin), 1);
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            var btnSearch = new Button { Text = "Search" };
            var btnExcel = new Button { Text = "Excel" };
            btnSearch.Click += (s, e) => Search();
            // Before any search, or while the result is not valid, the click does nothing.
            btnExcel.Click += (s, e) => { if (Result?.IsValid == true) PowerTransitionExcel.WriteExcel(this, chkPercentage.Checked, Result); };
            bar.Controls.AddRange(new Control[] { dtpStart, dtpEnd, cmbGroup, cmbAggregate, chkPercentage, btnSearch, btnExcel });
            // The grid is added before the top bar on purpose. WinForms docks the last-added
            // control first, so the bar takes the top and the grid fills the space that is left.
            Controls.Add(dgv);
            Controls.Add(bar);
        }

        void Search()
        {
            // .Date drops the time of day, so the span is given as whole dates.
            var config = new PowerTransitionConfig { SpanStart = dtpStart.Value.Date, SpanEnd = dtpEnd.Value.Date, GroupType = (TransitionGroupType)cmbGroup.SelectedItem, AggregateType = (AggregateType)cmbAggregate.SelectedItem };
            Result = new PowerTransitionResult(config, Program.Viewer.GetMachineInfosAndRefresh());
            // Columns are rebuilt on every search because the number of date columns depends on
            // the span and the aggregation.
            dgv.Columns.Clear();
            dgv.Columns.Add("Name", "");
            foreach (var text in Result.DateTexts) dgv.Columns.Add(text, text);
            // Each row is the item name followed by its values, which line up with the date
            // columns by position.
            foreach (var item in Result.Items) dgv.Rows.Add(new object[] { item.Name }.Concat(item.Values.Cast<object>()).ToArray());
        }
    }
}
