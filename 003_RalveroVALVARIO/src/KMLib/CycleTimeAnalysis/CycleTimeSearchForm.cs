/*
 * Hosts a DataGridViewEx that SearchAndDraw refills from the view model after each search, and
 * calls the view model's Close when the form closes.
 */
using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.CycleTimeAnalysis
{
    /// <summary>The cycle time analysis result grid; closing it saves the search settings.</summary>
    public class CycleTimeSearchForm : Form
    {
        private readonly SearchFormViewModel _Vm;

        public CycleTimeSearchForm(SearchFormViewModel vm)
        {
            _Vm = vm;
            Dgv = new DataGridViewEx { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false };
            Controls.Add(Dgv);
        }

        public DataGridViewEx Dgv { get; }

        public void SearchAndDraw()
        {
            _Vm.Search();
            // The data source is detached before the columns are cleared, and the new columns,
            // built for this form's Font, are then bound to the fresh result. Because
            // AutoGenerateColumns is off, only these columns appear.
            Dgv.DataSource = null;
            Dgv.Columns.Clear();
            Dgv.Columns.AddRange(_Vm.CreateColumns(Font).ToArray());
            Dgv.DataSource = _Vm.Result;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _Vm.Close();
            base.OnFormClosed(e);
        }
    }
}
