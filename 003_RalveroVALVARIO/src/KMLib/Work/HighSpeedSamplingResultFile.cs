/*
 * Writes the trend data of a high-speed sampling result to a file, using an abstract base that
 * builds format-neutral content and two formats built on it. The base turns an OutputInfo (the
 * result, a row offset and per-axis trend dictionaries) into two header text lines and a 2-D table
 * whose first row holds the column captions. The Excel writer splits the trends into sheets of at
 * most one million rows, while the CSV writer writes all rows at once.
 * HighSpeedSamplingResultFiles drives the process: for each machine and cut start date it reads
 * the cut result, loads each measurement's sampling data and hands it to the chosen format,
 * collecting one status line per target.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;

using ITI = Ralvero.Common.Data;
using ITD = Ralvero.Common.Data.EPPlus;
using ITS = Ralvero.Common.Data.Skin;
using ITU = Ralvero.Common.UI;
using KMR = Ralvero.VALVARIO.KMLib.App;
using KMD = Ralvero.VALVARIO.KMLib;

using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using GalleVio.HighSampling;
using Ionic.Zlib;

#nullable enable

namespace Ralvero.VALVARIO.KMLib.Work
{
    /// <summary>
    /// 高速度サンプリングの結果出力機能を提供します
    /// </summary>
    public abstract class HighSpeedSamplingResultFile
    {
        /// <summary>
        /// Builds two header lines: the first describes the cut (machine, dates, part, process,
        /// worker and person IDs), the second the sampling run and its settings. Both are pairs
        /// joined with two spaces.
        /// </summary>
        protected (string Measment, string Trend) CreateInfoText(ICutResult cutRes, OutputInfo info)
        {
            var mpd = cutRes.MainPgInfo;
            var mc = cutRes.Mc;
            var lst = new List<(string Key, string Value)>();
            var r = info.Result;
            lst.Add((ResStr(1), mc?.McStr(",") ?? ""));
            lst.Add((ResStr(2), cutRes.BeginDate.ToYYMMDD_HHMMSS(false)));
            lst.Add((ResStr(3), cutRes.EndDate.ToYYMMDD_HHMMSS(false)));
            lst.Add((ResStr(4), mpd.PartCode));
            lst.Add((ResStr(5), mpd.PartName));
            lst.Add((ResStr(6), mpd.ProcessName));
            // Multiple IDs share one bracketed value, separated by "|".
            lst.Add((ResStr(7), cutRes.WorkIds.JoinStr("|")));
            lst.Add((ResStr(8), cutRes.PersonIds.JoinStr("|")));
            var s1 = lst.ToList(x => $"{x.Key}:[{x.Value}]").JoinStr("  ");
            //
            lst.Clear();
            lst.Add((ResStr(9), r.BeginDate.ToYYMMDD_HHMMSS(false)));
            lst.Add((ResStr(10), r.EndDate.ToYYMMDD_HHMMSS(false)));
            // The value is empty when at least one valid axis has a threshold enabled, and
            // ResStr(12) otherwise. Pairs with an empty value print as the bare key, so this key
            // then appears alone, followed by one key:[threshold] pair for each such axis.
            lst.Add((ResStr(11), r.TargetConfig.Detail.AxisDetails.Any(x => x.CheckValid(r.TargetConfig.Detail.MeasDevice) && x.IsEnabledThreshold) ? "" : ResStr(12)));
            foreach (var item in r.TargetConfig.Detail.AxisDetails)
            {
                if (item.CheckValid(r.TargetConfig.Detail.MeasDevice) && item.IsEnabledThreshold)
                {
                    lst.Add((item.DisplayFullName(r.TargetConfig.Detail.MeasDevice), item.Threshold.ToString()));
                }
            }
            // Any axis with filtering enabled makes the line show the device-wide filter type and
            // data length, not a per-axis setting.
            string noiseFilter;
            if (r.TargetConfig.Detail.AxisDetails.Any(x => x.NoiseFilterEnabled))
            {
                noiseFilter = ResStr(19).FormatStr(
                r.TargetConfig.Detail.NoiseFilterType.Name(),
                r.TargetConfig.Detail.NoiseFilterDataLength);
            }
            else
            {
                noiseFilter = ResStr(20);
            }

            lst.Add((ResStr(21), noiseFilter));
            // The tool number pair is left out entirely when it is empty, instead of printing an
            // empty bracket.
            if (ITI.StringMixIn.IsNotEmpty(r.Info.ToolNo))
            {
                lst.Add((ResStr(22), r.Info.ToolNo));
            }
            var s11 = ResStr(13);
            // Unlike the first line, a key whose value is null or empty is written without ":[ ]".
            var s22 = lst.ToList(x => $"{x.Key}{(ITI.StringMixIn.IsNullOrEmpty(x.Value) ? "" : ":[" + x.Value + "]")}").JoinStr("  ");
            var s2 = $"{s11}  {s22}";
            return (s1, s2);
        }

        /// <summary>
        /// Builds the output table: row 0 holds the captions, and each further row is one trend
        /// sample. The caption loops and the row loops use the same CheckValid and
        /// NoiseFilterEnabled tests, so every row has as many cells as the caption row. Example:
        /// two valid axes, one of them filtered, give 4 + 2×2 + 1 = 9 columns.
        /// </summary>
        protected object[,] CreateTrendData(OutputInfo info)
        {
            var ts = new List<string>();
            ts.Add(ResStr(14));
            ts.Add(ResStr(15));
            ts.Add(ResStr(16));
            ts.Add(ResStr(17));
            var result = info.Result;
            foreach (var item in result.TargetConfig.Detail.AxisDetails)
            {
                var mo = result.TargetConfig.Detail.MeasDevice;
                if (item.CheckValid(mo))
                {
                    ts.Add(item.DisplayFullName(mo, false));
                    ts.Add(ResStr(18));
                }
            }
            foreach (var item in result.TargetConfig.Detail.AxisDetails)
            {
                var mo = result.TargetConfig.Detail.MeasDevice;
                if (item.CheckValid(mo))
                {
                    if (item.NoiseFilterEnabled)
                    {
                        ts.Add(item.DisplayFullName(mo, true));
                    }
                }
            }
            // The table is gathered as nested lists first and copied into a rectangular array at
            // the end, sized by the caption row.
            var lst = new List<List<object>>();
            lst.Add(ts.Select(x => (object)x).ToList());
            // The row count comes from the first entry of Trends, so every trend list is expected
            // to be at least that long.
            for (int i = 0; i < info.Trends.First().Value.Count; i++)
            {
                var lstItem = new List<object>();
                var date = info.GetDate(i);
                lstItem.Add(date.ToYYMMDD(true));
                lstItem.Add(date.ToHHMM(true));
                lstItem.Add(date.Second);
                lstItem.Add(date.Millisecond);
                for (int j = 0; j < result.TargetConfig.Detail.AxisDetails.Count; j++)
                {
                    if (result.TargetConfig.Detail.AxisDetails[j].CheckValid(result.TargetConfig.Detail.MeasDevice))
                    {
                        // The dictionaries are keyed by the axis's index in AxisDetails, not by
                        // its position among the valid axes.
                        var value = info.Trends[j][i];
                        // A missing axis or sample, or a negative stored value, becomes -1 and is
                        // written as an empty cell. Only values of zero or more appear.
                        var judgeThreshold = (float?)info.JudgeTrends.ValueOrDefault(j)?.ValueOrDefault(i, -1) ?? -1f;
                        lstItem.Add(value);
                        lstItem.Add(judgeThreshold < 0f ? "" : (object?)judgeThreshold);
                    }
                }
                for (int j = 0; j < result.TargetConfig.Detail.AxisDetails.Count; j++)
                {
                    var item = result.TargetConfig.Detail.AxisDetails[j];
                    if (item.CheckValid(result.TargetConfig.Detail.MeasDevice))
                    {
                        if (item.NoiseFilterEnabled)
                        {
                            var v = info.NoiseFilterTrends[j][i];
                            // Values that fail IsValue are written as an empty cell rather than
                            // the raw number.
                            lstItem.Add(v.IsValue() ? v : (object)"");
                        }
                    }
                }
                lst.Add(lstItem);
            }
            var datas = new object[lst.Count, lst[0].Count];
            for (int i = 0; i < datas.GetLength(0); i++)
            {
                for (int j = 0; j < datas.GetLength(1); j++)
                {
                    datas[i, j] = lst[i][j];
                }
            }
            return datas;
        }

        /// <summary>
        /// Holds the slice of one result that goes into one output target, together with the
        /// position of that slice in the full result so sample times stay correct.
        /// </summary>
        protected class OutputInfo
        {
            internal HighSamplingResult Result { get; set; }

            /// <summary>
            /// 出力行の開始行インデックス
            /// </summary>
            internal int OffsetRowCount { get; set; }

            /// <summary>
            /// Time of a sample = result start + TrendInterval × (index + OffsetRowCount)
            /// milliseconds. Example: with a 10 ms interval on the second Excel sheet (offset
            /// 1,000,000), index 5 lies 10,000,050 ms after the start.
            /// </summary>
            public DateTime GetDate(int index)
            {
                return Result.BeginDate + ((Result.Info.TrendInterval * (index + OffsetRowCount))).MSec();
            }

            /// <summary>
            /// Each list is keyed by axis index and holds one value per sample. Callers may pass
            /// the result's own dictionaries, which are then not copied.
            /// </summary>
            internal Dictionary<int, List<float>> Trends { get; set; } = new Dictionary<int, List<float>>();
            internal Dictionary<int, List<float>> JudgeTrends { get; set; } = new Dictionary<int, List<float>>();
            internal Dictionary<int, List<float>> NoiseFilterTrends { get; set; } = new Dictionary<int, List<float>>();
        }

        public abstract string Ext { get; }

        /// <summary>
        /// Writes the result held by cutRes to the given file, creating the file's folder first in
        /// both formats shown.
        /// </summary>
        public abstract void Output(ICutResult cutRes, FileInfo file);

        string ResStr(int no)
        {
            return KMR.ResStr.Get(nameof(HighSamplingResult), no);
        }
    }

    /// <summary>
    /// 高速度サンプリングの結果をExcelファイルに出力する機能を提供します
    /// </summary>
    public class HighSpeedSamplingResultExcel : HighSpeedSamplingResultFile
    {
        /// <summary>
        /// 書き込みの開始行(このインデックスからは1で始まる)
        /// </summary>
        const int WriteStartRow = 3;

        /// <summary>
        /// 1シート当たりで出力する行数
        /// </summary>
        const int OneSheetRowLimit = 1000_000;

        public override string Ext => "xlsx";

        public override void Output(ICutResult cutRes, FileInfo file)
        {
            file.CreateDirectory();
            var result = cutRes.TargetPathResult.HighSamplingResult;
            ITD.ExcelEPPlus.Write(file.FullName, wb =>
            {
                // The workbook's first sheet becomes the first data sheet. Any further sheets are
                // named from it.
                var sheet = wb.Sheets().First();
                sheet.Name = "Trends";
                OutputToSheet(cutRes, sheet, result);
            });
        }

        /// <summary>
        /// 指定の<see cref="ExcelWorksheet"/>に出力を行います
        /// </summary>
        public void OutputToSheet(ICutResult cutRes, OfficeOpenXml.ExcelWorksheet sheet, HighSamplingResult result)
        {
            // Example: 2,500,000 samples give 3 sheets named Trends, Trends_2 and Trends_3. With
            // no samples the count is 0 and nothing is written.
            var sheetCount = Math.Ceiling(result.TrendCount / (double)OneSheetRowLimit).ToInt();
            var moveToSheet = sheet;
            for (int i = 0; i < sheetCount; i++)
            {
                //出力情報を生成
                var info = new OutputInfo();
                info.Result = result;
                // Each sheet gets its own copies of the three trend dictionaries, cut to that
                // sheet's range of samples.
                info.Trends = result.Trends.ToDictionary(x => x.Key,
                    x => x.Value.Skip(i * OneSheetRowLimit).Take(OneSheetRowLimit).ToList());
                info.JudgeTrends = result.JudgeTrends.ToDictionary(x => x.Key,
                    x => x.Value.Skip(i * OneSheetRowLimit).Take(OneSheetRowLimit).ToList());
                info.NoiseFilterTrends = result.NoiseFilterTrends.ToDictionary(x => x.Key,
                    x => x.Value.Skip(i * OneSheetRowLimit).Take(OneSheetRowLimit).ToList());
                // Without this offset, times on later sheets would restart at the result's start
                // time.
                info.OffsetRowCount = i * OneSheetRowLimit;
                //出力シートを生成
                if (i > 0)
                {
                    // Each new sheet is placed right after the one added before it, keeping the
                    // sheets in sample order next to the original.
                    moveToSheet = sheet.Workbook.Worksheets.Add($"{sheet.Name}_{i + 1}");
                    //生成したシートを出力先の次の位置に移動
                    sheet.Workbook.Worksheets.MoveAfter(moveToSheet.Index, sheet.Index + (i - 1));
                }
                //シートに出力
                OutputToSheetInner(cutRes, moveToSheet, info);
            }
        }

        void OutputToSheetInner(ICutResult cutRes, OfficeOpenXml.ExcelWorksheet sheet, OutputInfo info)
        {
            var measInfo = CreateInfoText(cutRes, info);
            ITD.EPPlusMixIn.WriteCell(sheet, 1, 1, measInfo.Measment);
            ITD.EPPlusMixIn.WriteCell(sheet, 2, 1, measInfo.Trend);
            var dataas = CreateTrendData(info);
            // The table is written starting at column 1, below the two header lines.
            ITD.EPPlusMixIn.WriteRange(sheet, WriteStartRow, 1, dataas);
        }
    }

    /// <summary>
    /// 高速度サンプリングの結果をCsvファイルに出力する機能を提供します
    /// </summary>
    public class HighSpeedSamplingResultCsv : HighSpeedSamplingResultFile
    {
        public override string Ext => "csv";

        public override void Output(ICutResult cutRes, FileInfo file)
        {
            file.CreateDirectory();
            var result = cutRes.TargetPathResult.HighSamplingResult;
            var info = new OutputInfo();
            info.Result = result;
            // CSV has no row limit here, so the full trend dictionaries are used directly with a
            // zero offset.
            info.Trends = result.Trends;
            info.JudgeTrends = result.JudgeTrends;
            info.NoiseFilterTrends = result.NoiseFilterTrends;
            info.OffsetRowCount = 0;

            var csv = new ITI.Csv();
            var measInfo = CreateInfoText(cutRes, info);
            csv.Add(new[] { measInfo.Measment });
            csv.Add(new[] { measInfo.Trend });
            var dataas = CreateTrendData(info);
            // Every cell is shifted down by two rows so the table sits below the two header lines
            // added before it. Each value is written as its ToString text.
            foreach (var pos in dataas.Indexes())
            {
                csv.Set(pos.X + 2, pos.Y, dataas.Get(pos).ToString());
            }
            csv.Write(file, false);
        }
    }

    /// <summary>
    /// 高速度サンプリングの結果ファイルを出力する機能を提供します
    /// </summary>
    public class HighSpeedSamplingResultFiles
    {
        /// <summary>
        /// The output format, chosen by the caller. It supplies both the extension and the writer.
        /// </summary>
        HighSpeedSamplingResultFile ResultFile { get; }
        /// <summary>
        /// One status line per processed target. The list is filled during Output and read after
        /// the progress loop ends.
        /// </summary>
        List<string> OutputMsgs { get; } = new List<string>();

        public HighSpeedSamplingResultFiles(HighSpeedSamplingResultFile resultFile)
        {
            ResultFile = resultFile;
        }
        /// <summary>
        /// 指定した2つの日時で挟まれた期間の高速度サンプリングの実行結果のファイルを作成します
        /// </summary>
        /// <param name="dir">出力フォルダ</param>
        /// <param name="targets">出力対象の設備情報と出力開始日時</param>
        public void Output(DirectoryInfo dir, List<(MachineInfo, DateTime)> targets)
        {
            // Runs inside an exception-reporting wrapper and a cancelable progress display.
            // Cancellation is checked before each target, so the target in progress always
            // finishes.
            var baseMsg = ResStr(23);
            ITS.ExceptionMsg(() =>
            {
                ITS.CancelableProgress(baseMsg, 0, progressArgs =>
              {
                  foreach (var (tg, i) in targets.AndIndex())
                  {
                      if (progressArgs.cancellationPending)
                      {
                          return;
                      }
                      progressArgs.Message = $"{baseMsg}\n{i}/{targets.Count}";
                      Output(dir, tg.Item1, tg.Item2);
                  }
              });
            });

            // When no status lines were collected, a plain notice is shown. Otherwise every line
            // is listed in a box with a fixed font, so the columns line up.
            if (OutputMsgs.Count == 0)
            {
                ITU.MsgBox.Show(ResStr(24));
                return;
            }
            var msgBox = new ITU.MsgBox();
            msgBox.Message = ResStr(25).FormatStr(OutputMsgs.JoinCRLF());
            msgBox.Title = KMR.Name;
            msgBox.MessageFont = new Font(ITU.ControlMixIn.ForcedFontName, 12f);
            msgBox.Show();
        }

        /// <summary>
        /// Loads the cut result of one machine for the cut that began at cutBeginDate. A false
        /// return from the reader is turned into an exception.
        /// </summary>
        static CutResult GetData(MachineInfo mcInfo, DateTime cutBeginDate)
        {
            var tmpRes = new CutResult(mcInfo);
            using (var cutResReader = new CutResultFileReader(cutBeginDate))
            {
                cutResReader.ReadAll(tmpRes, mcInfo.McId, true).IfFalseThenException();
                return tmpRes;
            }
        }

        /// <summary>
        /// Writes one file for each high-sampling measurement in the cut, ordered by measurement
        /// start. Any exception is recorded and only changes this target's status label, so the
        /// remaining targets still run.
        /// </summary>
        void Output(DirectoryInfo dir, MachineInfo mcInfo, DateTime cutBeginDate)
        {
            var msgLabel = ResStr(26);
            string resMsg = "";
            CutResult? cutResult = null;
            try
            {
                cutResult = GetData(mcInfo, cutBeginDate);
                // The message records how many measurements were found. It is set before the files
                // are written, so it keeps that count even if a later write fails.
                resMsg = ResStr(27).FormatStr(cutResult.HighSamplingMeasInfos.MeasInfos.Count);
                foreach (var item in cutResult.HighSamplingMeasInfos.MeasInfos.OrderBy(x => x.MeasStartDate))
                {
                    Output(dir, mcInfo, cutBeginDate, cutResult, item);
                }
            }
            catch (Exception ex)
            {
                KMR.SetErr(ex);
                msgLabel = ResStr(28);
            }
            // A status line is added whether or not the target succeeded.
            OutputMsgs.Add("{0}  {1}  {2}  {3}".FormatStr(msgLabel, mcInfo.Name, cutBeginDate.ToYYYYMMDD_HHMMSS(false), resMsg));
        }

        /// <summary>
        /// Opens a new reader for each measurement and loads that measurement's sampling data into
        /// cutResult before the chosen format writes it.
        /// </summary>
        void Output(DirectoryInfo dir, MachineInfo mcInfo, DateTime cutBeginDate, CutResult cutResult, HighSamplingMeasInfo measInfo)
        {
            using (var cutResReader = new CutResultFileReader(cutBeginDate))
            {
                cutResReader.ReadHighSamplingData(cutResult, measInfo).IfFalseThenException();
                var settingName = cutResult.HighSamplingMeasInfos.GetSetting(measInfo)?.SettingName ?? "";
                // The name combines the cut's start date and time, the machine name, the setting
                // name (empty if none) and the format's extension. Characters not allowed in file
                // names are then replaced.
                var fileNameTmp = $"HighSpeedSampling_{cutResult.BeginDate.ToYYYYMMDD(true)}{cutResult.BeginDate.ToHHMMSS(true)}_{mcInfo.Name}_{settingName}.{ResultFile.Ext}".ToValidFileName();
                // All measurements of one cut share the same date part, so ToUniqueName is needed
                // to keep files with the same setting from taking one path.
                var fileName = dir.GetFile(fileNameTmp).ToUniqueName();
                ResultFile.Output(cutResult, fileName);
            }
        }

        static string ResStr(int no)
        {
            return KMR.ResStr.Get(nameof(HighSamplingResult), no);
        }
    }
}
