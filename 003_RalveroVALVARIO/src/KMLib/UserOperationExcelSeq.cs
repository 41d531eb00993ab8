/*
 * Copies the cell strings of a DataGridView into the first worksheet of an Excel file. One column
 * of each data row is replaced by a multi-line text built from a matching list. Cells that contain
 * line breaks get wrap text, rows are centred vertically, and every written column is auto-fitted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.Common.UI;
using GalleVio;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using OfficeOpenXml.Style;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.Common;

namespace Ralvero.VALVARIO.KMLib
{

  public static class UserOperationExcelSeq
  {
    /// <summary>
    /// Returns false on any failure, with the error recorded through App.SetErr. Precondition:
    /// mcInfoList needs an entry for each data row after the first. A shorter list causes an index
    /// exception, which also ends in false.
    /// </summary>
    public static bool DgvToExcel(string writePath, DataGridView view, List<List<string>> mcInfoList,
      int mcInfoClmIndex)
    {
      // データの構築
      List<List<string>> data;
      try
      {
        data = view.GetValueStrings(true, false, true);
        ExcelEPPlus.Write(writePath, wb =>
        {
          var sheet = wb.Sheets().First();
          var writeColumnList = new List<int>();
          for (var row = 0; row < data.Count; row++)
          {
            var dRow = data[row];
            var mcRow = new List<string>();
            // Row 0 of the grid data is kept as is. Grid row n takes mcInfoList[n - 1].
            if (row != 0) { mcRow = mcInfoList[row - 1]; }
            var r = row + 1;
            for (var j = 0; j < dRow.Count; j++)
            {
              var clm = j + 1;
              // Only data rows are replaced in column mcInfoClmIndex. There the entries of the
              // matching list are joined with line breaks.
              var str = mcInfoClmIndex == j && row != 0 ? mcRow.JoinStr("\n") : dRow[j];
              sheet.Cells[r, clm].Value = str;
              if (str.Contains("\n")) { sheet.Cells[row + 1, clm].Style.WrapText = true; }
              if (writeColumnList.Contains(clm).Not()) { writeColumnList.Add(clm); }
            }
            sheet.Row(r).Style.VerticalAlignment = ExcelVerticalAlignment.Center;
          }

          foreach (var clm in writeColumnList)
          {
            sheet.Column(clm).AutoFit();
          }
        }).IfFalseThenException();
        return true;
      }
      catch (Exception e) { App.SetErr(e); return false; }
    }
  }
}
