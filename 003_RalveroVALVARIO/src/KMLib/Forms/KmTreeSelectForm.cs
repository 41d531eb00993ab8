/*
 * Puts a CheckedTreeView in a dialog and passes selection, limits, sorting, filtering and the
 * value delegates straight through to it. OK is enabled only while empty selection is allowed or
 * the tree reports a selection. KmTreeSelectFormMixin.ToTree turns a flat list into the nested
 * dictionaries the tree takes as Items, grouping by each key function in turn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary>
    /// 木から値を選ぶダイアログ。木は CheckedTreeView(Items は ToTree で作る入れ子の辞書)。
    /// </summary>
    public class KmTreeSelectForm<T> : KmDialogBase
    {
        private readonly CheckedTreeView tree = new CheckedTreeView { Dock = DockStyle.Fill };
        private readonly Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 100 };
        private readonly Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 100 };

        public KmTreeSelectForm()
        {
            pnlMain.Controls.Add(tree);
            pnlMenu.Controls.Add(btnOk);
            pnlMenu.Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.Sizable;
            // Rechecks OK whenever the tree's selection changes. OnLoad checks it once more so the
            // first state reflects any preset selection.
            tree.SelectedValuesChanged += (s, e) => RefreshOk();
        }

        public bool MultiSelect { get => tree.MultiSelect; set => tree.MultiSelect = value; }
        public bool CanEmptySelection { get; set; } = true;
        public int SelectedUpperLimit { get => tree.SelectedUpperLimit; set => tree.SelectedUpperLimit = value; }
        public SortOrder SortOrder { get => tree.SortOrder; set => tree.SortOrder = value; }
        public IDictionary Items { get => tree.Items; set => tree.Items = value; }
        /// <summary>
        /// These two delegates can only be set; the tree keeps them.
        /// </summary>
        public Func<T, T, bool> ValueEquals { set => tree.SetValueEquals(value); }
        public Func<T, string> ValueNameSelector { set => tree.SetValueNameSelector(value); }
        /// <summary> 木の上に置く任意のコントロールの置き場 </summary>
        public Control CustomContainer => tree.CustomContainer;

        public void SetSelectedValues(List<T> values) => tree.SetSelectedValues(values);
        public List<T> GetSelectedValues() => tree.GetSelectedValues<T>();
        public void ApplyFilter() => tree.ApplyFilter();
        public CheckedTreeViewFilterConfig GetFilter() => tree.GetFilter();
        public void SetFilter(CheckedTreeViewFilterConfig config, Func<object, bool> customMatchFilterFunc) => tree.SetFilter(config, customMatchFilterFunc);

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshOk();
        }

        private void RefreshOk() => btnOk.Enabled = CanEmptySelection || tree.IsSelected;
    }

    public static class KmTreeSelectFormMixin
    {
        /// <summary> keys の順に枝分けした CheckedTreeView.Items(最後の枝の下は値のリスト)</summary>
        public static IDictionary ToTree<T>(this IEnumerable<T> items, params Func<T, string>[] keys)
            => (IDictionary)Branch(items, keys, 0);

        /// <summary>
        /// Recurses one key per level. At the last level the group itself becomes a List of T, and
        /// null keys group under "". E.g. keys (area, line) over A/1, A/2, B/1 give {A: {1: [..],
        /// 2: [..]}, B: {1: [..]}}. ToTree needs at least one key, since with none this returns a
        /// list, not a dictionary.
        /// </summary>
        private static object Branch<T>(IEnumerable<T> items, Func<T, string>[] keys, int level)
            => level == keys.Length
            ? items.ToList()
            : items.GroupBy(x => keys[level](x) ?? "").ToDictionary(g => (object)g.Key, g => Branch(g, keys, level + 1));
    }
}
