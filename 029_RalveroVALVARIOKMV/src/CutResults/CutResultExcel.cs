using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.Work;

namespace Ralvero.VALVARIO.KMV.CutResults
{
    /// <summary>
    /// Writes a cut result to a workbook made from a template: one row per interval step with the time, the operation
    /// of the path and the path's trends.
    /// </summary>
    static class CutResultExcel
    {
        static string TemplatePath => Path.Combine(Path.GetTempPath(), "CutResultTemplate.xlsx");

        /// <summary>The machine type of the result written next (set before each machine's write).</summary>
        public static MtType MtType { get; set; }

        /// <summary>While set, a write leaves the template for the next write.</summary>
        public static bool IgnoreDeleteTemplate { get; set; }

        /// <summary>Data rows a sheet holds; the rows after them continue on a new sheet.</summary>
        static int RowsPerSheet { get; set; } = 1000;

        /// <summary>Makes the template workbook (recreate: replace one that is there).</summary>
        public static void CreateTemplateExcel(bool recreate, int rowsPerSheet)
        {
            RowsPerSheet = rowsPerSheet;
            if (File.Exists(TemplatePath) && !recreate) return;
            using (var package = new ExcelPackage())
            {
                package.Workbook.Worksheets.Add("CutResult");
                package.SaveAs(new FileInfo(TemplatePath));
            }
        }

        public static void DeleteTemplateExcel()
        {
            if (File.Exists(TemplatePath)) File.Delete(TemplatePath);
        }

        /// <summary>
        /// Writes &lt;savePath&gt;\&lt;fileName&gt;.xlsx; types null writes every trend of the path. False when cancelled.
        /// </summary>
        public static bool Write(string savePath, string fileName, CutResult cutResult, TimeSpan interval, Operations operations,
            bool isAbnormalValue, int pathIndex, MachineInfo mcInfo, ICancellationPending cancel, IList<CutResultTrendType> types)
        {
            if (!File.Exists(TemplatePath)) CreateTemplateExcel(true, RowsPerSheet);
            var path = cutResult.PathResults.Values.ElementAt(pathIndex);
            types = types ?? path.Trends.Keys.Where(x => path.Trends[x].Count > 0).ToList();
            var file = new FileInfo(Path.Combine(savePath, fileName + ".xlsx"));
            File.Copy(TemplatePath, file.FullName, true);
            using (var package = new ExcelPackage(file))
            {
                var sheet = package.Workbook.Worksheets.First();
                var row = 0;
                for (var date = path.BeginDate; date <= path.EndDate && interval > TimeSpan.Zero; date += interval, row++)
                {
                    if (cancel.CancellationPending) return false;
                    if (row > 0 && row % RowsPerSheet == 0) sheet = package.Workbook.Worksheets.Add("CutResult" + (row / RowsPerSheet + 1));
                    if (row % RowsPerSheet == 0) WriteHeader(sheet, types);
                    var r = row % RowsPerSheet + 2;
                    sheet.Cells[r, 1].Value = date.ToString("yyyy/MM/dd HH:mm:ss.fff");
                    sheet.Cells[r, 2].Value = operations.GetOperation(date, pathIndex).Type.ToString();
                    foreach (var (type, i) in types.AndIndex()) sheet.Cells[r, i + 3].Value = path.GetTrend(type, date, isAbnormalValue);
                }
                package.Save();
            }
            if (!IgnoreDeleteTemplate) DeleteTemplateExcel();
            return true;
        }

        static void WriteHeader(ExcelWorksheet sheet, IList<CutResultTrendType> types)
        {
            sheet.Cells[1, 1].Value = nameof(DateTime);
            sheet.Cells[1, 2].Value = nameof(OperationType);
            foreach (var (type, i) in types.AndIndex()) sheet.Cells[1, i + 3].Value = type.Name();
        }
    }
}
