/*
 * Callers set Values, the name and equality delegates and any pre-selection before showing the
 * form. OnLoad copies Values, sorts them by display name when asked, keeps that order in
 * ShownValues and marks the values that match the pre-selection. The current choice maps the list
 * box's checked indices, or its selected index, back through ShownValues. OK is enabled only while
 * CanEmptySelection is true or something is chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary>
    /// 一覧から値を選ぶダイアログ。MultiSelect のときはチェックで複数選ぶ。
    /// 選択はOKで閉じたときだけ更新されるので、破棄後も GetSelectedValues / SelectedValue で読める。
    /// </summary>
    public class KmListSelectForm<T> : KmDialogBase
    {
        private readonly CheckedListBox lstItems = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        private readonly Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 100 };
        private readonly Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 100 };
        private List<T> _Selected = new List<T>();

        public KmListSelectForm()
        {
            var pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(4) };
            pnlButtons.Controls.Add(btnOk);
            pnlButtons.Controls.Add(btnCancel);
            Controls.Add(lstItems);
            Controls.Add(pnlButtons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.Sizable;
            // ItemCheck fires before the check state changes, so the refresh is posted with
            // BeginInvoke and runs once CheckedIndices is up to date.
            lstItems.ItemCheck += (s, e) => BeginInvoke(new Action(RefreshOk));
            lstItems.SelectedIndexChanged += (s, e) => RefreshOk();
        }

        /// <summary> 複数選択するか </summary>
        public bool MultiSelect { get; set; }
        /// <summary> 何も選ばずにOKできるか </summary>
        public bool CanEmptySelection { get; set; } = true;
        /// <summary> 選択肢 </summary>
        public IList<T> Values { get; set; } = new List<T>();
        /// <summary> 表示名。既定は ToString。 </summary>
        public Func<T, string> ValueNameSelector { get; set; } = x => x?.ToString() ?? "";
        /// <summary> 同じ値か。既定は Equals。 </summary>
        public Func<T, T, bool> ValueEquals { get; set; } = (x, y) => Equals(x, y);
        /// <summary> 表示名での並び順。None は Values の順。 </summary>
        public SortOrder SortOrder { get; set; } = SortOrder.None;

        /// <summary> 選ばれた値(複数選択のときは最初の1つ) </summary>
        public T SelectedValue
        {
            get => _Selected.FirstOrDefault();
            // Setting null still stores a one-element list holding that null.
            set => _Selected = new List<T> { value };
        }

        /// <summary>
        /// A null sequence clears the selection; a sequence is copied into a new list.
        /// </summary>
        public void SetSelectedValues(IEnumerable<T> values) => _Selected = values?.ToList() ?? new List<T>();

        /// <summary>
        /// Returns a copy, so callers cannot change the stored selection through it.
        /// </summary>
        public List<T> GetSelectedValues() => _Selected.ToList();

        private List<T> ShownValues { get; set; } = new List<T>();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var values = (Values ?? new List<T>()).ToList();
            if (SortOrder == SortOrder.Ascending) { values = values.OrderBy(ValueNameSelector, StringComparer.CurrentCulture).ToList(); }
            if (SortOrder == SortOrder.Descending) { values = values.OrderByDescending(ValueNameSelector, StringComparer.CurrentCulture).ToList(); }
            ShownValues = values;
            // In single mode a click only selects a row, and only SelectedIndex counts; check
            // marks are ignored.
            lstItems.CheckOnClick = MultiSelect;
            lstItems.Items.Clear();
            foreach (var value in values)
            {
                // ValueEquals lets pre-selected values be other instances than those in Values.
                // Pre-selected values that match nothing are not shown, and they are dropped on
                // OK.
                var selected = _Selected.Any(x => ValueEquals(x, value));
                var index = lstItems.Items.Add(ValueNameSelector(value), MultiSelect && selected);
                // In single mode only the first matching row shown becomes the selection, e.g.
                // with two matches the earlier one wins.
                if (!MultiSelect && selected && lstItems.SelectedIndex < 0) { lstItems.SelectedIndex = index; }
            }
            RefreshOk();
        }

        private List<T> CurrentSelection()
        {
            // List box items were added in ShownValues order, so an item index is also an index
            // into ShownValues.
            if (MultiSelect) { return lstItems.CheckedIndices.Cast<int>().Select(i => ShownValues[i]).ToList(); }
            return lstItems.SelectedIndex < 0 ? new List<T>() : new List<T> { ShownValues[lstItems.SelectedIndex] };
        }

        private void RefreshOk() => btnOk.Enabled = CanEmptySelection || CurrentSelection().Count > 0;

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Only an OK close that no handler cancelled stores the choice on screen; any other
            // close keeps what the caller set.
            if (!e.Cancel && DialogResult == DialogResult.OK) { _Selected = CurrentSelection(); }
        }
    }
}
