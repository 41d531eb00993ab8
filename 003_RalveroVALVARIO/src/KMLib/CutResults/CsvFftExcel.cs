/*
 * Writes FFT data to an Excel workbook with one worksheet per channel. Out walks the channel data
 * and, for each channel, picks or adds a sheet, then fills a header row and the data rows. The
 * header row has one column per integer frequency from the result's FFT range. Each data row gets
 * a timestamp taken from the result's begin date and trend interval.
 */
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using static Ralvero.VALVARIO.KMLib.App;
using OfficeOpenXml;
using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLib.Work;

namespace Ralvero.VALVARIO.KMLib.CutResults
{
    /// <summary>
    /// FFT減周波数設定画面のcsvデータのExcelを出力する
    /// </summary>
    public static class CsvFftExcel
    {
        //Excelを出力する
        public static void Out(string filePath, ICutResult result, CsvFftData fftData)
        {
            ExcelEPPlus.Write(filePath, "", wb =>
            {
                foreach (var (ch, item) in fftData)
                {
                    var sheetName = $"FFT_CH{ch}";
                    // A sheet is added only when the workbook has fewer sheets than the channel
                    // number; otherwise the existing sheet at index ch is reused, and the next
                    // line renames it either way.
                    var sheet = wb.Sheets().Count < ch ? wb.Sheets().Add(sheetName) : wb.Sheets()[ch];
                    sheet.Name = sheetName;
                    WriteHeader(sheet, result);
                    WriteFftData(sheet, result, item);
                }
            });
        }

        // FFTのファイルへの書き出し
        private static void WriteFftData(ExcelWorksheet sheet, ICutResult result, List<List<float>> item)
        {
            for (int i = 0; i < item.Count; i++)
            {
                var itemValue = item[i];
                // Row 1 holds the header, so data row i goes in sheet row 2+i. Its time is
                // BeginDate plus i times TrendInterval in milliseconds: with an interval of 10,
                // i=3 is 30 ms after the start.
                sheet.Cells[2 + i, 1].Value = result.BeginDate.AddMilliseconds(i * result.TrendInterval);
                sheet.Cells[2 + i, 1].Style.Numberformat.Format = "yyyy/MM/dd hh:mm:ss.000";
                for (int j = 0; j < itemValue.Count; j++)
                {
                    // Value j goes in column 2+j, which is the column WriteHeader labels
                    // FftRangeMin+j Hz.
                    sheet.Cells[2 + i, 2 + j].Value = itemValue[j];
                }
            }
        }

        //Excel表のヘッダ作成
        private static void WriteHeader(
            ExcelWorksheet sheet,
            ICutResult result)
        {
            sheet.Cells[1, 1].Value = ResStr(1);
            var index = result.FftRangeMin;
            var i = 2;
            // The range is inclusive at both ends: a minimum of 10 and a maximum of 12 gives "10
            // Hz", "11 Hz" and "12 Hz" in columns 2 to 4.
            while (index <= result.FftRangeMax)
            {
                sheet.Cells[1, i].Value = $"{index} Hz";
                index++;
                i++;
            }
        }

        /// <summary>
        /// Looks up a localized string keyed by this class name and a number.
        /// </summary>
        private static string ResStr(int no) => App.ResStr.Get(nameof(CsvFftExcel), no);
    }

    /// <summary>
    /// ei_l23.fft から読み込んだFFTデータ
    /// </summary>
    public class CsvFftData : OneBasedList<List<List<float>>>
    {
        public CsvFftData(IEnumerable<List<List<float>>> list) : base(list)
        {
        }
    }
}
