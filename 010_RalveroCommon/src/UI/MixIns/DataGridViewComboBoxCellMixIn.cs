/*
 * Fills a grid combo cell's items with values wrapped in Nameable alongside a display string made
 * by toStr, then selects and reads cell values by the wrapped value, so callers work with T and
 * never with the wrappers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;

namespace Ralvero.Common.UI
{
    /// <summary>Combo box cells used like <see cref="ComboBoxMixIn"/>'s combo boxes (items kept as <see cref="Nameable{T}"/>).</summary>
    public static class DataGridViewComboBoxCellMixIn
    {
        public static DataGridViewComboBoxCell AsCombo(this DataGridViewCell cell) => (DataGridViewComboBoxCell)cell;

        public static void Set<T>(this DataGridViewComboBoxCell.ObjectCollection list, IEnumerable<T> items, Func<T, string> toStr)
        {
            list.Clear();
            list.AddRange(items.Select(x => (object)new Nameable<T>(toStr(x), x)).ToArray());
        }

        /// <summary>
        /// A cell item matches when it equals value itself or is a Nameable&lt;T&gt; holding it;
        /// the first match becomes Value, and with no match Value is set to null.
        /// </summary>
        public static void SelectItem<T>(this DataGridViewComboBoxCell cell, T value) =>
            cell.Value = cell.Items.Cast<object>().FirstOrDefault(x => Equals(x, value) || (x is Nameable<T> n && Equals(n.Value, value)));

        /// <summary>
        /// A Value that is neither T nor Nameable&lt;T&gt;, null included, yields default(T).
        /// </summary>
        public static T SelectedItem<T>(this DataGridViewComboBoxCell cell) => cell.Value switch
        {
            T v => v,
            Nameable<T> n => n.Value,
            _ => default(T),
        };
    }
}
