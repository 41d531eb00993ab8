/*
 * Flattens a DataGridView into a list of rows of DataGridValueInfo for spreadsheet output,
 * optionally led by a header row and a row-header column. Columns come out in DisplayIndex order,
 * which is the on-screen order, and each cell carries its column's default format string.
 * DataGridValueInfo holds one value and one format, and a null value marks a cell that is written
 * as blank.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using WinForm = System.Windows.Forms;
using YesNo = Ralvero.Common.Data.BoolMixIn;
namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// <see cref="DataGridViewEx"/>の機能を<see cref="DataGridViewToExcel"/>に対応させるMixIn
    /// </summary>
    public static class DataGridViewExMixin
    {
        /// <summary>
        /// DataGridViewからEXCEL出力用の二次元配列情報を返す
        /// </summary>
        /// <param name="withColumnHeader">ヘッダー出力あり:true</param>
        /// <param name="withRowHeader">行ヘッダー出力あり:true</param>
        /// <param name="visibleOnly">Visibleなものだけ出力</param>
        /// <returns></returns>
        public static List<List<DataGridValueInfo>> GetValueList(
            this WinForm.DataGridView view,
            bool withColumnHeader = false,
            bool withRowHeader = false,
            bool visibleOnly = false
            )
        {
            List<List<DataGridValueInfo>> valueList = new List<List<DataGridValueInfo>>();
            if (withColumnHeader)
            {
                var headers = new List<DataGridValueInfo>();
                // The placeholder keeps the header row aligned with data rows that start with a
                // row-header value.
                if (withRowHeader) { headers.Add(new DataGridValueInfo()); }//行ヘッダー列の見出しは空欄
                // A column passes when it is visible or visibleOnly is false, so hidden columns
                // are dropped only when visibleOnly is true.
                headers.AddRange(view.Columns.ToList()
                    .Where(x => x.Visible || visibleOnly.Not())
                    .OrderBy(x => x.DisplayIndex)
                    .Select(x => new DataGridValueInfo(x.HeaderText)));
                valueList.Add(headers);
            }
            foreach (WinForm.DataGridViewRow row in view.Rows.ToList())
            {
                if (row.Visible || visibleOnly.Not())
                {
                    var values = new List<DataGridValueInfo>();
                    if (withRowHeader) { values.Add(new DataGridValueInfo(row.HeaderCell.Value)); }//行ヘッダーの値を出力
                    // Cells use the same filter and DisplayIndex order as the header row, so each
                    // value lines up under its heading. The format comes from the column's
                    // DefaultCellStyle, not from the cell's own style.
                    values.AddRange(row.Cells.ToList()
                    .Where(x => x.OwningColumn.Visible || visibleOnly.Not())
                    .OrderBy(x => x.OwningColumn.DisplayIndex)
                    .Select(x => new DataGridValueInfo(x.Value, x.OwningColumn.DefaultCellStyle.Format)));
                    valueList.Add(values);
                }
            }
            return valueList;
        }



    }

    /// <summary>
    /// <see cref="DataGridViewEx"/>の持つ、列名、Format情報を持たせるクラス
    /// </summary>
    public class DataGridValueInfo
    {
        public object Value { get; set; }
        public String Format { get; set; }
        public DataGridValueInfo(object value = null, String format = "")
        {
            this.Value = value;
            // A null format is stored as an empty string, so Format is never null.
            this.Format = format ?? "";
        }
        /// <summary>
        /// Excel書き込み時、書き込み予定がないとき用にデフォルトで空文字を書かせるための仕組み
        /// </summary>
        /// <returns></returns>
        public bool IsDefault() => this.Value == null;
    }
}
