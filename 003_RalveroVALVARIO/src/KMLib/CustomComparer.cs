/*
 * Orders DataGridView rows by comparing cell values from left to right until one pair differs, and
 * flips the result for descending order.
 */
using System.Collections;
using System.Globalization;
using WinForm = System.Windows.Forms;
namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// DataGridViewの行を先頭のセルから順に比較する
    /// </summary>
    public class CustomComparer : IComparer
    {
        private readonly Comparer comparer;
        private readonly int sortOrder;

        /// <summary>
        /// DataGridViewの行を先頭のセルから順に比較する
        /// </summary>
        /// <param name="order">並び順（Descendingで降順、それ以外は昇順）</param>
        public CustomComparer(WinForm.SortOrder order)
        {
            // Stored as a multiplier: a negative result, such as a cell 3 compared with a cell 5,
            // becomes positive in descending order.
            this.sortOrder = order == WinForm.SortOrder.Descending ? -1 : 1;
            this.comparer = new Comparer(CultureInfo.CurrentCulture);
        }

        public int Compare(object x, object y)
        {
            int result = 0;
            var rowX = (WinForm.DataGridViewRow)x;
            var rowY = (WinForm.DataGridViewRow)y;
            // Loops over rowX's cell count, so both rows are expected to have the same columns. If
            // every cell ties, the result stays 0.
            for (int i = 0; i < rowX.Cells.Count; i++)
            {
                result = this.comparer.Compare(rowX.Cells[i].Value, rowY.Cells[i].Value);
                if (result != 0) { break; }
            }
            return result * this.sortOrder;
        }
    }
}
