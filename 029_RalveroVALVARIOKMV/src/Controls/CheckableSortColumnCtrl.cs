using Ralvero.VALVARIO.KMV.DataSources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Controls
{
    /// <summary>A checkable panel to choose the column the search sorts by, and its order.</summary>
    public class CheckableSortColumnCtrl : CheckablePanel
    {
        private readonly ComboBox cboColumn = new ComboBox { Dock = DockStyle.Left, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(GridDisplayInfo.Header) };
        private readonly CheckBox chkAscending = new CheckBox { Dock = DockStyle.Left, AutoSize = true };
        private List<GridDisplayInfo> columns = new List<GridDisplayInfo>();

        public CheckableSortColumnCtrl()
        {
            Controls.Add(chkAscending);
            Controls.Add(cboColumn);
            chkAscending.BringToFront();
        }

        /// <summary>The columns offered; setting them keeps the chosen column when it is among them.</summary>
        public List<GridDisplayInfo> Columns
        {
            get => columns;
            set
            {
                var name = PropertyName;
                columns = value ?? new List<GridDisplayInfo>();
                cboColumn.Items.Clear();
                cboColumn.Items.AddRange(columns.Cast<object>().ToArray());
                PropertyName = name;
            }
        }

        /// <summary>The property of the chosen column; "" when none is chosen.</summary>
        public string PropertyName
        {
            get => (cboColumn.SelectedItem as GridDisplayInfo)?.DisplayProperty ?? "";
            set => cboColumn.SelectedIndex = columns.FindIndex(x => x.DisplayProperty == value);
        }

        public bool Ascending
        {
            get => chkAscending.Checked;
            set => chkAscending.Checked = value;
        }

        /// <summary>The chosen column as the key a condition of type T stores.</summary>
        public string GetSortColumn<T>(Func<string, string> keyFunc2Str) => keyFunc2Str(PropertyName);
    }
}
