/*
 * Places a KmCheckedListBox filling a CheckablePanel and passes item loading, selection and
 * reading of checked values straight to it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Controls
{
    /// <summary>A checkable panel holding a checked list of values.</summary>
    public class CheckableCheckedListBox : CheckablePanel
    {
        private readonly KmCheckedListBox list = new KmCheckedListBox { Dock = DockStyle.Fill };

        public CheckableCheckedListBox()
        {
            Controls.Add(list);
            // BringToFront makes the fill-docked list lay out last, so it takes only the room the
            // panel's other docked controls leave.
            list.BringToFront();
        }

        public void SetItems(IEnumerable items) => list.SetItems(items);

        public void SelectItems(IEnumerable values) => list.SelectItems(values);

        public List<T> GetSelectedItems<T>() => list.SelectedItems<T>();
    }
}
