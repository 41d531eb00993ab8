using Ralvero.Common.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Controls
{
    /// <summary>
    /// A checked list of values; an item given as a Nameable shows its name and stands for its value.
    /// </summary>
    public class KmCheckedListBox : CheckedListBox
    {
        public KmCheckedListBox()
        {
            CheckOnClick = true;
        }

        private static object ValueOf(object item) =>
            item?.GetType().IsGenericType == true && item.GetType().GetGenericTypeDefinition() == typeof(Nameable<>)
                ? item.GetType().GetProperty(nameof(Nameable<object>.Value)).GetValue(item)
                : item;

        public void SetItems(IEnumerable items)
        {
            Items.Clear();
            if (items == null) return;
            foreach (var item in items) Items.Add(item);
        }

        /// <summary>Checks the items whose value is among values and unchecks the others.</summary>
        public void SelectItems(IEnumerable values)
        {
            var selected = values?.Cast<object>().ToList() ?? new List<object>();
            for (var i = 0; i < Items.Count; i++)
                SetItemChecked(i, selected.Any(x => Equals(x, ValueOf(Items[i]))));
        }

        public List<T> SelectedItems<T>() => CheckedItems.Cast<object>().Select(x => (T)ValueOf(x)).ToList();
    }
}
