using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using OfficeOpenXml.Style;

namespace Ralvero.Common.Data.EPPlus {
    /// <summary>Reads and writes .xlsx workbooks through EPPlus.</summary>
    public static class ExcelEPPlus {
        public const string Extension = ".xlsx";

        public static bool Write(string path, Action<ExcelWorkbook> action) => Write(path, "", action);
        public static bool Write(string path, string templatePath, Action<ExcelWorkbook> action) => Write(path, templatePath, true, action);
        public static bool Write(string path, string templatePath, bool doCalculate, Action<ExcelWorkbook> action) => Write(path, templatePath, doCalculate, null, action);

        /// <summary>
        /// Builds the workbook (from templatePath when given, else new with one sheet), runs action
        /// on it and saves it to path. false (error recorded) when anything fails or cancel is set.
        /// </summary>
        public static bool Write(string path, string templatePath, bool doCalculate, ICancellationPending cancel, Action<ExcelWorkbook> action) {
            try {
                using (var package = templatePath.IsNullOrEmpty() ? new ExcelPackage() : new ExcelPackage(new FileInfo(templatePath))) {
                    var wb = package.Workbook;
                    if (wb.Worksheets.Count == 0) wb.Worksheets.Add("Sheet1");
                    action(wb);
                    if (cancel?.CancellationPending == true) return false;
                    if (doCalculate) wb.Calculate();
                    package.SaveAs(new FileInfo(path));
                }
                return true;
            } catch (Exception ex) {
                Err.Common.SetErr(ex);
                return false;
            }
        }

        /// <summary>Opens the workbook at path and runs action on it (nothing is saved); true when done.</summary>
        public static bool Read(string path, Action<ExcelWorkbook> action) {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var package = new ExcelPackage(stream)) {
                action(package.Workbook);
            }
            return true;
        }
    }

    public static partial class EPPlusMixIn {
        /// <summary>The worksheets (1-based, as EPPlus numbers them).</summary>
        public static ExcelWorksheets Sheets(this ExcelWorkbook wb) => wb.Worksheets;

        /// <summary>Adds a sheet named name (a new unique name when name is empty or taken).</summary>
        public static ExcelWorksheet Add(this ExcelWorksheets sheets, string name) => sheets.Add(sheets.NewSheetName(name.IsNullOrEmpty() ? "Sheet" + (sheets.Count + 1) : name));

        /// <summary>name, or name(2), name(3).. when a sheet already has it.</summary>
        public static string NewSheetName(this ExcelWorksheets sheets, string name) {
            var names = new HashSet<string>(sheets.Select(x => x.Name), StringComparer.OrdinalIgnoreCase);
            var ret = name;
            for (int i = 2; names.Contains(ret); i++) ret = name + "(" + i + ")";
            return ret;
        }

        /// <summary>Adds a copy of sheet sheetName of the workbook at templatePath, under the same name.</summary>
        public static ExcelWorksheet Add(this ExcelWorksheets sheets, string templatePath, string sheetName) {
            using (var stream = new FileStream(templatePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var template = new ExcelPackage(stream)) {
                return sheets.Add(sheetName, template.Workbook.Worksheets[sheetName]);
            }
        }

        public static object GetValue(this ExcelRangeBase range) => range.Value;
        /// <summary>The cell's value as T; defaultValue when the cell is empty or does not convert.</summary>
        public static T GetValueOrDefault<T>(this ExcelRangeBase range, T defaultValue) {
            if (range.Value == null || range.Text == "") return defaultValue;
            try { return range.GetValue<T>(); }
            catch (Exception) { return defaultValue; }
        }

        /// <summary>The value as T (a date also from its OLE number); defaultValue when empty or not convertible.</summary>
        public static T GetValue<T>(this ExcelRangeBase range, T defaultValue) {
            var value = range.Value;
            if (value == null) return defaultValue;
            try {
                if (typeof(T) == typeof(DateTime) && value is double oaDate) return (T)(object)DateTime.FromOADate(oaDate);
                return (T)Convert.ChangeType(value, typeof(T));
            } catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) {
                return defaultValue;
            }
        }
        public static void SetValue(this ExcelRangeBase range, object value) => range.Value = value;

        /// <summary>Sets the sheet name, dropping the characters Excel forbids and cutting it to 31 characters.</summary>
        public static void SetName(this ExcelWorksheet sheet, string name) {
            var valid = new string(name.Where(c => "[]:*?/\\".IndexOf(c) < 0).ToArray()).Left(31);
            if (valid.IsNullOrEmpty() || valid == sheet.Name) return;
            sheet.Name = sheet.Workbook.Worksheets.NewSheetName(valid);
        }

        /// <summary>The sheet after this one; null when it is the last.</summary>
        public static ExcelWorksheet Next(this ExcelWorksheet sheet) {
            var sheets = sheet.Workbook.Worksheets;
            return sheet.Index < sheets.Count ? sheets[sheet.Index + 1] : null;
        }

        /// <summary>Makes the sheet the one shown (and the only selected) when the file opens.</summary>
        public static void Activate(this ExcelWorksheet sheet) {
            foreach (var s in sheet.Workbook.Worksheets) s.View.TabSelected = false;
            sheet.View.TabSelected = true;
            sheet.Workbook.View.ActiveTab = sheet.Index - 1;
        }

        /// <summary>Writes value to (row, column) (1-based), bold when isBold.</summary>
        public static void WriteCell(this ExcelWorksheet sheet, int row, int column, object value, bool isBold = false) {
            var cell = sheet.Cells[row, column];
            cell.Value = value;
            if (isBold) cell.Style.Font.Bold = true;
        }

        /// <summary>Writes value to the cell rowOffset/columnOffset away from cell.</summary>
        public static void WriteCell(this ExcelRangeBase cell, int rowOffset, int columnOffset, object value, bool isBold = false) {
            var target = cell.Offset(rowOffset, columnOffset);
            target.Value = value;
            if (isBold) target.Style.Font.Bold = true;
        }

        public static ExcelRangeBase GetCell(this ExcelRangeBase cell, int rowOffset, int columnOffset) => cell.Offset(rowOffset, columnOffset);

        /// <summary>The range from (row1, column1) to (row2, column2), as offsets from cell.</summary>
        public static ExcelRangeBase GetRange(this ExcelRangeBase cell, int rowOffset1, int columnOffset1, int rowOffset2, int columnOffset2) =>
            cell.Offset(rowOffset1, columnOffset1, rowOffset2 - rowOffset1 + 1, columnOffset2 - columnOffset1 + 1);

        /// <summary>Writes values[r, c] from (row, column) (1-based) on.</summary>
        public static void WriteRange(this ExcelWorksheet sheet, int row, int column, object[,] values) {
            for (int r = 0; r < values.GetLength(0); r++)
                for (int c = 0; c < values.GetLength(1); c++)
                    sheet.Cells[row + r, column + c].Value = values[r, c];
        }

        /// <summary>Writes values into one row from (row, column) (1-based) to the right.</summary>
        public static void WriteHorizontally<T>(this ExcelWorksheet sheet, int row, int column, IEnumerable<T> values) {
            foreach (var (v, i) in values.AndIndex()) sheet.Cells[row, column + i].Value = v;
        }

        /// <summary>Font colour and solid background colour.</summary>
        public static void SetColor(this ExcelStyle style, Color foreColor, Color backColor) {
            style.Font.Color.SetColor(foreColor);
            style.Fill.PatternType = ExcelFillStyle.Solid;
            style.Fill.BackgroundColor.SetColor(backColor);
        }

        /// <summary>Fill colour of slice index of the first series.</summary>
        public static void SetPointFillColor(this ExcelPieChart chart, int index, Color color) =>
            SetPointColor(chart, index, color, false);

        /// <summary>Outline colour of slice index of the first series.</summary>
        public static void SetPointLineColor(this ExcelPieChart chart, int index, Color color) =>
            SetPointColor(chart, index, color, true);

        private const string ChartNs = "http://schemas.openxmlformats.org/drawingml/2006/chart";
        private const string DrawingNs = "http://schemas.openxmlformats.org/drawingml/2006/main";

        // EPPlus 4 has no data-point API, so the c:dPt element of the series is written directly.
        private static void SetPointColor(ExcelChart chart, int index, Color color, bool line) {
            var doc = chart.ChartXml;
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("c", ChartNs);
            ns.AddNamespace("a", DrawingNs);
            var ser = doc.SelectSingleNode("//c:ser", ns) ?? throw new InvalidOperationException("The chart has no series.");
            var dPt = ser.SelectSingleNode($"c:dPt[c:idx/@val='{index}']", ns);
            if (dPt == null) {
                dPt = doc.CreateElement("c", "dPt", ChartNs);
                var idx = doc.CreateElement("c", "idx", ChartNs);
                idx.SetAttribute("val", index.ToString());
                dPt.AppendChild(idx);
                var before = ser.SelectSingleNode("c:dLbls|c:cat|c:val|c:extLst", ns);
                var lastDPt = ser.SelectNodes("c:dPt", ns).Cast<XmlNode>().LastOrDefault();
                if (lastDPt != null) ser.InsertAfter(dPt, lastDPt);
                else if (before != null) ser.InsertBefore(dPt, before);
                else ser.AppendChild(dPt);
            }
            var spPr = dPt.SelectSingleNode("c:spPr", ns) ?? dPt.AppendChild(doc.CreateElement("c", "spPr", ChartNs));
            XmlNode parent = spPr;
            if (line) parent = spPr.SelectSingleNode("a:ln", ns) ?? spPr.AppendChild(doc.CreateElement("a", "ln", DrawingNs));
            var old = parent.SelectSingleNode("a:solidFill", ns);
            if (old != null) parent.RemoveChild(old);
            var fill = doc.CreateElement("a", "solidFill", DrawingNs);
            var rgb = doc.CreateElement("a", "srgbClr", DrawingNs);
            rgb.SetAttribute("val", $"{color.R:X2}{color.G:X2}{color.B:X2}");
            fill.AppendChild(rgb);
            // In spPr the fill comes before the line.
            if (!line && parent.FirstChild != null) parent.InsertBefore(fill, parent.FirstChild);
            else parent.AppendChild(fill);
        }
    }
}
