using Ralvero.Common.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Controls
{
    /// <summary>A checkable panel to choose some of the given items, each a number with its name.</summary>
    public class CheckableItemSelectCtrl : CheckablePanel
    {
        private readonly KmCheckedListBox list = new KmCheckedListBox { Dock = DockStyle.Fill };

        public CheckableItemSelectCtrl()
        {
            Controls.Add(list);
            list.BringToFront();
        }

        /// <summary>Offers the items (number, name); the names are shown.</summary>
        public void SetItems(IEnumerable<KeyValuePair<int, string>> items) =>
            list.SetItems(items?.Select(x => new Nameable<int>(x.Value, x.Key)).ToList());

        /// <summary>The numbers of the chosen items.</summary>
        public List<int> GetSelectedNos() => list.SelectedItems<int>();

        public void SetSelectedNos(IEnumerable<int> nos) => list.SelectItems(nos?.ToList());
    }
}
