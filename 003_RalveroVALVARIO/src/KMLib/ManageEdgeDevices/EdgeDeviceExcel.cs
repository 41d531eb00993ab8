/*
 * Exports edge device management rows to an .xlsx workbook and imports them back as management
 * info objects. Export either takes a snapshot of a grid's values on a background task under a
 * cancelable progress dialog, or builds a header row plus one row per column object, optionally
 * reordered by remap entries. The private writer then fills the first worksheet cell by cell.
 * Import reads rows until it meets a fully blank row, checks the title row against the expected
 * Japanese or English headers, and converts each data row. Failing rows are reported by their
 * spreadsheet row number.
 */
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMV.DataSources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.ManageEdgeDevices{
    public static class EdgeDeviceExcel{
        /// <summary>
        /// Combines resource string 1 with the current timestamp and places the file in the
        /// application document folder, so each read of this property yields a new name.
        /// </summary>
        public static string DefaultExcelFilePath {
            get {
                string ex = "xlsx";
                string name = ResStr(1) + DateTime.Now.ToYYMMDD_HHMMSS() + "." + ex;
                return System.IO.Path.Combine(App.DocPath, name);
            }
        }

        internal static void WriteResultToExcels(Control owner,DataGridViewEx dgv){

            var defVal = DefaultExcelFilePath;
            var path = KmSaveFileDialog.ShowAndOpen(owner,"xlsx",defVal);

            // An empty or whitespace path from the dialog ends the export before any progress
            // dialog is shown.
            if (path.IsNullOrWhiteSpace()) return;

            Skin.CancelableProgress(ResStr(2), (args) => {
                var ts = Skin.Async(() => {
                    var values = DataGridViewExMixin.GetValueList(dgv,true);

                    // Cancellation is checked after the grid is read and again after writing, so a
                    // cancel skips the later steps; a write that has already begun still runs to
                    // its end.
                    if (args.cancellationPending) return;
                    WriteResultToExcels(values, path);

                    if (args.cancellationPending) return;
                    Toast.Show(ResStr(3));
                });

                // Polls every 100 ms. On cancellation the callback returns without waiting for the
                // task; on completion it waits on the task before returning.
                while (true) {
                    if (args.cancellationPending) return;
                    if (ts.IsCompleted) {
                        ts.Wait();
                        return;
                    }

                    Thread.Sleep(100.MSec());
                }
            });

        }

        /// <summary>
        /// Each remap entry gives the header to output (Item1) and the index of the source column
        /// (Item2); a negative index marks a column that could not be found.
        /// </summary>
        internal static void WriteResultToExcels(List<EdgeDeviceMngColumn> clms, string filePath, List<(GridDisplayInfo, int, GridDisplayInfo)> remapInfos = null){
            if (filePath.IsNullOrWhiteSpace()) return;
            // Row 0 is the header row, and its cells carry an empty format.
            var data = new List<List<DataGridValueInfo>>{ EdgeDeviceMngColumn.GetOutputHeaders().ToList(x => new DataGridValueInfo(x,"")) };
            data.AddRange(clms.ToList(x =>x.GetOutputValues()) );

            // Keeps the order of the remap entries: the header comes from Item1 and each data cell
            // is taken from the source index, with a fallback cell of null value and empty format.
            // For example, entries with indexes 2, -1 and 0 turn a source row into [src[2],
            // fallback, src[0]].
            List<List<DataGridValueInfo>> Remap(List<List<DataGridValueInfo>> src) {
                if (remapInfos == null) return src;

                // Lost columns are only logged, not treated as an error, and their cells use the
                // fallback.
                var lostColumns = remapInfos.Where(x => x.Item2 < 0).ToList();
                if (lostColumns.Any()) {
                    App.AddLog(Current.Method, "Has LostColumns : " + lostColumns.Select(x => x.Item1.DisplayProperty + ":" + x.Item1.Header).JoinStr(","), false);
                }

                var remapped = new List<List<DataGridValueInfo>>();
                remapped.Add(remapInfos.Select(x => new DataGridValueInfo(x.Item1.Header, "")).ToList());
                foreach (var srcLine in src.Skip(1)) {
                    remapped.Add(remapInfos.Select(x => srcLine.ValueOrDefault(x.Item2, new DataGridValueInfo(null, ""))).ToList());
                }
                return remapped;
            }

            WriteResultToExcels(Remap(data), filePath);
        }

        private static void WriteResultToExcels(List<List<DataGridValueInfo>> data,string filePath){

            // Data indexes are zero-based and sheet cells are one-based, so data[0][0] lands in
            // A1. A number format is set only when the cell's format is non-empty. A false result
            // from the write is turned into an exception.
            ExcelEPPlus.Write(filePath, (book) => {
                var sheet = book.Worksheets.First();
                foreach(var rowNo in data.Indexes()) {
                    foreach(var clmNo in data[rowNo].Indexes()) {
                        var col = data[rowNo][clmNo];
                        var excelCell = sheet.Cells[rowNo + 1, clmNo + 1];
                        sheet.WriteCell(rowNo + 1, clmNo + 1, col.Value);
                        if (!col.Format.IsNullOrEmpty()) excelCell.Style.Numberformat.Format = col.Format;
                    }
                }
                // The range spans the used area reported by the sheet's dimension, so borders and
                // auto-fit cover exactly the written cells.
                var sheetRange = sheet.Cells[1, 1, sheet.Dimension.End.Row, sheet.Dimension.End.Column];
                sheetRange.AutoFitColumns();
                sheetRange.Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Hair;
                sheetRange.Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Hair;
                sheetRange.Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Hair;
                sheetRange.Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Hair;
            }).IfFalseThenException();
        }

        /// <summary>
        /// The format check runs before the empty check, so a file holding only a valid title row
        /// gives DataNotFoundError. Any bad data row fails the whole import, and no infos are
        /// returned.
        /// </summary>
        public static ExcelReadResult ReadExcelToMngInfo(string filePath){
            var rows = ReadExcel(filePath,EdgeDeviceMngColumn.AllDisplayHeaders.Count);
            if (!CheckExcelIsValidFormat(rows)) return ExcelReadResult.ErrorType.SheetFormatError.ToResult();
            if(rows.Count == 1) return ExcelReadResult.ErrorType.DataNotFoundError.ToResult();

            var (clms, errorRows) = ConvertExcelToColumns(rows);
            if (errorRows.Any()) {
                var r = ExcelReadResult.ErrorType.DataFormatError.ToResult();
                r.ErrorRowNo.AddRange(errorRows);
                return r;
            }

            var res = ExcelReadResult.ErrorType.None.ToResult();
            foreach(var clm in clms) {
                var data = clm.ToMngInfo();
                // The result of Validate is not examined here.
                data.Validate();
                res.MngInfos.Add(data);
            }

            return res;
        }

        /// <summary>
        /// Reads only the first columnNum columns. Reading stops at the first row whose cells are
        /// all empty, so a blank row in the middle drops every row below it.
        /// </summary>
        private static List<List<string>> ReadExcel(string filePath,int columnNum){
            var rows = new List<List<string>>();
            ExcelEPPlus.Read(filePath, (wb) => {
                var sheet = wb.Sheets()[1];
                var rowNo = 1;
                while (true) {
                    var cols = new List<string>();
                    for(int clmNo = 1; clmNo <= columnNum; clmNo++) {
                        var val = sheet.Cells[rowNo, clmNo]?.Value?.ToString() ?? "";
                        cols.Add(val);
                    }
                    if (cols.JoinStr("").IsNullOrEmpty()) break;
                    rows.Add(cols);
                    rowNo++;
                }
            });
            return rows;
        }

        private static bool CheckExcelIsValidFormat(List<List<string>> rows) {
            // A sheet with no rows is treated as a format error.
            if (!rows.Any()) return false;
            var titles = rows[0];
            var colums = EdgeDeviceMngColumn.AllDisplayHeaders;

            //要素が出力らん数に足りなかったらfalse
            if (titles.Count(x => x.IsNullOrEmpty().Not()) < colums.Count) return false;

            //Excelのタイトルが,日本語名か英語名に一致するかチェック。
            foreach ( var ((jp,en),clmNo) in  colums.AndIndex()) {
                // ReadExcel gives every row exactly columnNum entries, so indexing the title row
                // by header position stays in range.
                var rowVal = titles[clmNo];
                if (rowVal != jp && rowVal != en) return false;
            }

            return true;
        }

        private static (List<EdgeDeviceMngColumn> Clms,List<int> ErrRows) ConvertExcelToColumns(List<List<string>> rows) {
            var clms = new List<EdgeDeviceMngColumn>();
            var errRows = new List<int>();

            //1行目はタイトルなのでスキップ
            foreach(var (row,rowNo) in rows.Skip(1).AndIndex()) {
                var (isSuccess,clm) = EdgeDeviceMngColumn.ConvertFromRow(row);
                if (!isSuccess || clm.RunningPcName.IsNullOrEmpty()) {
                    // rowNo counts from zero after the title row is skipped, so adding 2 gives the
                    // sheet row; the first data row has rowNo 0 and is reported as row 2. A row
                    // with an empty RunningPcName also counts as an error.
                    errRows.Add(rowNo + 2);
                    continue;
                }
                clms.Add(clm);
            }

            return (clms, errRows);
        }

        private static string ResStr(int no) => App.ResStr.Get("EdgeDeviceExcel", no);
    }
}
