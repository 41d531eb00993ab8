using System.Collections.Generic;
using OfficeOpenXml;

namespace Ralvero.VALVARIO.KMLib.DataSearchs
{
    /// <summary>One filled cell of a search result sheet (1-based row and column, as in the sheet).</summary>
    public class CellInfo
    {
        public int Row { get; set; }

        public int Column { get; set; }

        public object Value { get; set; }

        public static List<CellInfo> FromSheet(ExcelWorksheet sheet)
        {
            var ret = new List<CellInfo>();
            if (sheet.Dimension == null) return ret;
            foreach (var cell in sheet.Cells[sheet.Dimension.Address])
            {
                if (cell.Value == null) continue;
                ret.Add(new CellInfo { Row = cell.Start.Row, Column = cell.Start.Column, Value = cell.Value });
            }
            return ret;
        }
    }
}
