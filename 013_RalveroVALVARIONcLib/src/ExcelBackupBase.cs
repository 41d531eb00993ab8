/*
 * Writes text lines into an EPPlus workbook, making one new worksheet for each dictionary entry
 * and filling column 1 with that entry's strings.
 */
using System.Collections.Generic;
using OfficeOpenXml;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;

namespace Ralvero.VALVARIO.NcLib {
  public class ExcelBackupBase {
    protected static string PgExcelFileName = "Program";
    protected static void WritePgWb(ExcelWorkbook wb, Dictionary<string, string[]> pgData) {
      Write(wb, pgData);
    }
    protected static void
    Write (
        ExcelWorkbook wb,
        Dictionary<string, string[]> textsList
    )
    {
        foreach (var (fn, texts) in textsList)
        {
            // Entries with no strings get no sheet.
            if (texts.Length == 0) continue;
            ExcelWorksheet ws = wb.Sheets().Add (fn);
            for (int i = 0; i < texts.Length; i ++) {
                // EPPlus cells are 1-based, so texts[0] goes to row 1, column 1.
                ws.Cells [i + 1, 1].Value = texts [i];
            }
        }
        // Removes the sheet at index 1 only when two or more sheets exist.
        if (wb.Sheets().Count >= 2) wb.Sheets().Delete (1);
    }
  }
}
