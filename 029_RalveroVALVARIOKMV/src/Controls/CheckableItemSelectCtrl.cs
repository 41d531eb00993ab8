using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Controls
{
    /// <summary>A checkable panel to choose some of the given items.</summary>
    public class CheckableItemSelectCtrl : CheckablePanel
    {
        private readonly KmCheckedListBox list = new KmCheckedListBox { Dock = DockStyle.Fill };

        public CheckableItemSelectCtrl()
        {
            Controls.Add(list);
            list.BringToFront();
        }

        public void SetItems(IEnumerable items) => list.SetItems(items);

        public void SelectItems(IEnumerable values) => list.SelectItems(values);

        public List<T> GetSelectedItems<T>() => list.SelectedItems<T>();

        /// <summary>The numbers (0-based places) of the chosen items.</summary>
        public List<int> GetSelectedNos() => list.CheckedIndices.Cast<int>().ToList();

        public void SetSelectedNos(IEnumerable<int> nos)
        {
            var selected = nos?.ToList() ?? new List<int>();
            for (var i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, selected.Contains(i));
        }
    }
}
