/*
 * Builds and reads time-study Excel workbooks for one machining path of a cut result. On the write
 * side, CreateRowList turns the path's tool spans into rows: a stop row for each gap and a tool
 * row holding trend averages from GetAvgList. Write splits those rows into files of at most 493
 * rows, and WriteWb fills each file from a template page by page, then adds the chart sheet, tool
 * info and program sheets. On the read side, Read finds the sibling files that share a base name
 * and sums cut and non-cut minutes per tool number. State is shared through static properties:
 * Write must set CurrenTools before WriteWb reads it, GetAvgList sets SubCount before
 * CreateRowList copies it, and OverrideFilterEnabled and AirCutCutForce change how averages and
 * the air-cut rate are computed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio.KaizenApps;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using OfficeOpenXml.Drawing.Chart;
using static Ralvero.VALVARIO.KMLib.Enums.CutResultTrendTypeMixIn;

namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// 処理時間計算書ファイル
    /// </summary>
    public static class TimeStudyFile
    {
        /// <summary>
        /// First data row of the table: page 1 starts lower because of the header block, and later
        /// pages start at row 4.
        /// </summary>
        private const int StartRowNumPage1 = 21;
        private const int StartRowNumOther = 4;

        /// <summary>
        /// Column numbers inside one page block; the real column is this value plus (page - 1) *
        /// PageColumnNum, because each page sits 25 columns to the right of the previous one.
        /// </summary>
        private const int NoColumn = 2;
        private const int ToolNumColumn = 3;
        private const int ElementNameColumn = 6;
        private const int CutSpeedMinColumn = 10;
        private const int CutSpeedRpmColumn = 11;
        private const int FeedRateMinColumn = 12;
        private const int FeedRateRevColumn = 13;
        private const int CutLengthColumn = 16;
        private const int AirCutRateColumn = 17;
        private const int CutDiaColumn = 18;
        private const int CutTimeColumn = 19;
        private const int NotCutTimeColumn = 20;
        private const int AutoOutTimeColumn = 21;

        /// <summary>
        /// Rows per page: 34 on page 1 and 51 on each later page, so with the start rows every page
        /// ends on row 54 (21+34-1 and 4+51-1).
        /// </summary>
        private const int CanWritePage1RowNum = 34;
        private const int CanWriteRowNum = 51;
        private const int PageColumnNum = 25;

        /// <summary>
        /// Rows per output file, equal to 34 + 9 * 51, which is page 1 plus nine more pages, ten
        /// pages in total.
        /// </summary>
        private const int CanWriteFileRowNum = 493;

        private const int MaxPageCount = 10;

        /// <summary>
        /// エアカット判定用の切削負荷しきい値
        /// </summary>
        public static float AirCutCutForce { get; set; }

        /// <summary>
        /// 出力対象パスの工具
        /// </summary>
        private static PathTools CurrenTools { get; set; }

        /// <summary>
        /// オーバーライドフィルタ機能の利用有無
        /// </summary>
        public static bool OverrideFilterEnabled { get; set; } = false;

        /// <summary>
        /// 平均計算から除外したデータ数
        /// </summary>
        public static int SubCount { get; set; } = 0;

        /// <summary>
        /// 処理時間計算書ファイルパス
        /// </summary>
        private static string ModelXlsPath => Common.ResString.Language.Equals("EN") ? "TimeStudy_EN.xlsx" : "TimeStudy.xlsx";

        /// <summary>
        /// ポイント
        /// </summary>
        private static readonly Dictionary<string, Point> Points = new Dictionary<string, Point>
        {
            {"ProcessName", new Point(5, 8)}, // 工程名
            {"LineName", new Point(12, 5)}, // ライン名
            {"PartsNumber", new Point(14, 5)}, // 品番
            {"PartsName", new Point(18, 5)}, // 部品名
            {"Date", new Point(20, 5)}, // 日付
            {"Material", new Point(15, 10)} // 素材
        };

        /// <summary>
        /// 処理時間計算書への書き込み対象トレンドリスト
        /// </summary>
        public static List<CutResultTrendType> WriteTrendList => new List<CutResultTrendType>
        {
            CutResultTrendType.CutSpeed, // 切削速度
            CutResultTrendType.FAve, // 送り速度平均
            CutResultTrendType.MainRevAve, // 主軸回転数平均
            CutResultTrendType.NotCutTime
        };

        /// <summary>
        /// Passed to CurrenTools.Excel in WriteWb when the tool info sheets are exported.
        /// </summary>
        public static ToolInfos ToolInfos { get; set; }

        /// <summary>
        /// エアーカット率　計算
        /// </summary>
        /// <param name="span"></param>
        /// <param name="res"></param>
        /// <param name="cutMin"></param>
        /// <param name="pathIndex"></param>
        /// <returns></returns>
        private static double CalcAirCutRate(ToolSpan span, ICutResult res, double cutMin, int pathIndex)
        {
            // Air-cut rate in percent: the share of the cut time during which the cut-force trend
            // stays at or below AirCutCutForce.
            var pathRes = res.PathResults[pathIndex];
            // Picks the spindle whose revolution trend has the highest average; its index also
            // selects the matching cut-force trend from CutForceTypes().
            int maxIndex = pathRes.GetMainAxisRevTrends(span).Select(x => x.AverageOrDefault(0)).ToList().GetMaxIndex();
            // Counts the low-force samples over all cut spans and multiplies by TrendInterval as
            // milliseconds. The time is clamped to [0, cutMin] and then expressed as a percentage
            // rounded to 2 places. Example: 300 samples at 100 ms is 0.5 min, and with cutMin 2
            // the result is 25. When cutMin is 0 the division yields no finite value, and
            // WriteTool replaces it with 0.
            return Math.Round((new TimeSpan(span.CutSpans.Sum(cutSpan => pathRes.GetTrend(CutForceTypes()[maxIndex], cutSpan).Count(floats =>
                                       floats <= AirCutCutForce)) *
                                 pathRes.TrendInterval * TimeSpan.TicksPerMillisecond)).TotalMinutes.ToBetween(0, cutMin) / cutMin * 100,
                2);
        }

        /// <summary>
        /// 処理時間計算書に書き込むためのデータリストの作成
        /// </summary>
        /// <param name="res"></param>
        /// <param name="ope"></param>
        /// <param name="pathIndex"></param>
        /// <returns></returns>
        private static List<TimeStudyRow> CreateRowList(ICutResult res, Operations ope, int pathIndex)
        {
            // Builds the ordered row list for one path: before each tool span comes an optional
            // stop row for the idle gap, then the tool row itself.
            var rows = new List<TimeStudyRow>();
            var pathRes = res.PathResults[pathIndex];
            var beginDate = res.BeginDate;
            // Sorts the path result's own ToolSpans list in place by start time, so callers see
            // the reordered list afterwards.
            pathRes.ToolSpans.Sort((x,y) => x.BeginDate.CompareTo(y.BeginDate));
            for (var toolIndex = 0; toolIndex < pathRes.ToolSpans.Count; toolIndex++)
            {
                var span = pathRes.ToolSpans[toolIndex];                

                // A positive gap between the previous end (or the result's begin date for the
                // first span) and this span's start becomes a stop row. Overlapping or
                // back-to-back spans add no stop row.
                if ((span.BeginDate - beginDate).TotalSeconds > 0) // 処理の停止のデータ追加
                {
                    var spanceTimeSpan = span.BeginDate - beginDate;
                    var pauseReasons = ope.GetPauseReasons(beginDate, span.BeginDate, pathIndex);
                    // With no recorded pause reason for the gap, the row still gets
                    // PauseReasons.対象外 so WriteStop always has a name to print.
                    if (pauseReasons.Count <= 0)
                        pauseReasons.Add(PauseReasons.対象外);

                    rows.Add(new TimeStudyRow
                    {
                        Type = WriteType.Stop,
                        StopSpan = spanceTimeSpan.TotalMinutes,
                        PauseReasonsList = pauseReasons
                    });
                }                
                // Object initializers run in order, so SubCount is read after GetAvgList has
                // overwritten it. It therefore holds the excluded-sample count of the last trend
                // in WriteTrendList (NotCutTime).
                var row = new TimeStudyRow
                {
                    Tool = span,
                    Type = WriteType.Tool,
                    AvgTrendValues = GetAvgList(span, res, ope, pathIndex, out double feedValue),
                    FeedValue = feedValue,
                    SubCount = TimeStudyFile.SubCount
                };
                rows.Add(row);
                // The next gap is measured from the end of this span.
                beginDate = span.EndDate;
            }
            return rows;
        }

        /// <summary>
        /// 各トレンドの平均値を求めるための一連の計算
        /// </summary>
        /// <param name="span"></param>
        /// <param name="res"></param>
        /// <param name="ope"></param>
        /// <param name="pathIndex"></param>
        /// <returns></returns>
        public static Dictionary<CutResultTrendType, double> GetAvgList(ToolSpan span, ICutResult res, Operations ope, int pathIndex)
        {
            // Convenience overload that discards the feed distance.
            double tempFeedValue = 0;
            return GetAvgList(span, res, ope, pathIndex, out tempFeedValue);
        }

        public static Dictionary<CutResultTrendType, double> GetAvgList(ToolSpan span, ICutResult res, Operations ope, int pathIndex, out double feedValue)
        {
            // Every key of WriteTrendList starts at 0, so a trend with no usable samples still
            // appears in the result.
            var avgList = new Dictionary<CutResultTrendType, double>();
            avgList.Initialize(WriteTrendList, x => 0);

            var pathRes = res.PathResults[pathIndex];            
            // One operation type per trend sample for this span; only samples classed as real work
            // are kept.
            var operationList=ope.GetToolSpanTypes(span,pathRes.TrendInterval,pathIndex);

            var realWorkIndexList = operationList.Indexes().Where(x => operationList[x].IsRealWork()).Select(x => x).ToList();
            var fIndexes = GetEnableFIndex(pathRes, span);
            // A sample counts only if it is real work and also passes the override filter from
            // GetEnableFIndex.
            var enableIndexes = realWorkIndexList.Intersect(fIndexes).ToList();
            foreach (var type in WriteTrendList)
            {
                List<float> tmpList;
                // Spindle-revolution types use the spindle trend list with the highest average
                // instead of a single trend.
                if (type.IsMainAxisRev())
                {
                    var floatsList = pathRes.GetMainAxisRevTrends(span);
                    tmpList = floatsList.GetMaxItem(x => x.AverageOrDefault(0));
                }
                else
                    tmpList = pathRes.GetTrend(type, span);
                // Keeps the values whose index is in enableIndexes. Indexes past the end of this
                // trend are ignored.
                var metirialList = tmpList.Indexes().Where(x => enableIndexes.Contains(x)).Select(x => tmpList[x]);
                var idxAry = metirialList as IList<float> ?? metirialList.ToList();
                // Number of samples dropped for this trend. It is overwritten on each loop pass,
                // so only the last type's count survives.
                SubCount = tmpList.Count - idxAry.Count;
                // Average rounded to 3 places, or 0 when no sample passed.
                var avgValue=Math.Round(idxAry.AverageOrDefault(0), 3);
                avgList[type]=avgValue;
            }
            // The distance between consecutive enabled positions is divided by 1000 here.
            // WriteTool writes it to the cut-length column.
            feedValue = GetFeedValue(span,pathRes, enableIndexes) / 1000;
            return avgList;
        }

        /// <summary>
        /// 指定したセルの値を取得
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private static double GetCell(ExcelWorksheet sheet, int row, int column)
        {
            // Empty cells read as 0, so the sums in ReadWorkBook2 stay unchanged for blank time
            // cells.
            if (IsEmpty(sheet, row, column))
                return 0;
            else
                return (double)sheet.Cells[row, column].GetValue();
        }

        /// <summary>
        /// 子ノードリストの中から対象ノードを取得
        /// </summary>
        /// <param name="node"></param>
        /// <param name="tagName"></param>
        /// <returns></returns>
        private static XmlNode GetElem(this XmlNode node, string tagName)
        {
            // Searches only the direct child elements and matches the full tag name, prefix
            // included. It returns null when nothing matches.
            return node.ChildNodes.Cast<object>().Where(n => n.GetType() == typeof(XmlElement))
                .Where(n => ((XmlElement)n).Name.Equals(tagName)).Cast<XmlElement>().FirstOrDefault();
        }

        /// <summary>
        /// 有効とみなす送り速度トレンドのインデックスを取得する
        /// </summary>
        /// <param name="pathRes"></param>
        /// <param name="span"></param>
        /// <returns></returns>
        private static List<int> GetEnableFIndex(PathResult pathRes, ToolSpan span)
        {
            // Returns all indexes of the FAve trend (no filtering) unless the override filter is
            // enabled, the machine type is machining, and the needed trend files exist.
            var baseTrend = pathRes.GetTrend(CutResultTrendType.FAve, span);
            if (OverrideFilterEnabled.Not() || pathRes.Mc.GetMtType().IsMachining().Not())
                return baseTrend.Indexes().ToList();

            if (pathRes.TrendFileExists[CutResultTrendType.FOverRideUsedFlag].Not())
                return baseTrend.Indexes().ToList();
            var overTrend = pathRes.GetTrend(CutResultTrendType.FOverRideUsedFlag, span);
            var compSourceTrend = pathRes.GetTrend(CutResultTrendType.NotCutTime, span);
            if (pathRes.TrendFileExists[CutResultTrendType.PartCount].Not())
                return baseTrend.Indexes().ToList();
            // A missing first PartCount entry yields an empty list, so no sample is enabled and
            // every average becomes 0.
            var prgs = pathRes.GetListTrend(CutResultTrendType.PartCount, span).FirstOrDefault();
            if (prgs == null)
                return new List<int>();
            var gFeedValue = pathRes.FPerMinGCode;

            // When the G-code feed value is not found and no FPerMinReal file exists, the
            // comparison trend is divided sample by sample by the spindle revolutions. If the
            // average revolution is about 0, filtering is skipped instead.
            if (prgs.Contains(gFeedValue).Not()
                && pathRes.TrendFileExists[CutResultTrendType.FPerMinReal].Not()
            )
            {
                var axisRev = pathRes.GetTrend(CutResultTrendType.MainRevAve, span);
                if (axisRev.Average().Nearly0())
                    return baseTrend.Indexes().ToList();
                compSourceTrend = compSourceTrend.Indexes().Select(x => compSourceTrend[x] / axisRev[x]).ToList();                
            }
            else if (pathRes.FeedIsPerMin.Not() && pathRes.TrendFileExists[CutResultTrendType.FPerMinReal])
            {
                compSourceTrend = pathRes.GetTrend(CutResultTrendType.FPerMinReal, span);
            }
            return GetEnableIndex(baseTrend, overTrend, compSourceTrend);
        }

        /// <summary>
        /// オーバーライドフィルタによる有効な実行時インデックスを取得する
        /// </summary>
        /// <param name="baseTrends"></param>
        /// <param name="overrideTrends"></param>
        /// <param name="compTrends"></param>
        /// <returns></returns>
        private static List<int> GetEnableIndex(List<float> baseTrends, List<float> overrideTrends,
            List<float> compTrends)
        {            
            // Keeps the sample indexes where the comparison value lies within ±10% of the base
            // feed scaled by the override percentage.
            List<int> indexes=new List<int>();
            // Both helper trends are resized to the base length, filled with their last value (0
            // when empty), so the loop can index them by the base index.
            overrideTrends.Resize(baseTrends.Count, overrideTrends.LastOrDefault());
            compTrends.Resize(baseTrends.Count, compTrends.LastOrDefault());
            // An empty override or comparison trend enables nothing rather than everything.
            if (compTrends.Count <= 0 || overrideTrends.Count <= 0)
                return new List<int>();

            for (int index = 0; index < baseTrends.Count; index++)
            {
                // Example: base 1000 with override 80 gives 800, so the accepted range is 720 to
                // 880. A value of 850 passes and 900 does not. A base of 0 narrows the range to 0
                // to 0.
                float overDrive = baseTrends[index] * (overrideTrends[index] / 100f); //オーバードライブ[mm/min]
                float errorMargin = overDrive * 0.1f; // エラーマージン[mm/min]
                var baseTrendMinMax = new Range<float>(overDrive - errorMargin, overDrive + errorMargin);
                if(compTrends[index].IsBetween(baseTrendMinMax.Min, baseTrendMinMax.Max))
                    indexes.Add(index);
            }

            return indexes;
        }
        /// <summary>
        /// XYZ位置トレンドから有効インデックス間の送り距離を計算する
        /// </summary>
        /// <returns></returns>
        private static double GetFeedValue(ToolSpan span,PathResult res, List<int> enableIndexes)
        {
            var spanXTrendValues = res.GetTrend(CutResultTrendType.PosX, span);
            var spanYTrendValues = res.GetTrend(CutResultTrendType.PosY, span);
            var spanZTrendValues = res.GetTrend(CutResultTrendType.PosZ, span);
            // Only indexes whose predecessor is also enabled form a step, so motion across
            // excluded samples is not counted. Example: enabled {3,4,5,8} gives steps 3→4 and 4→5
            // only.
            var list = enableIndexes.Where(x=>enableIndexes.Contains(x-1));
            double leng = 0;
            foreach (var index in list)
            {
                var befIndex = index - 1;
                var genTrends = new List<List<float>> { spanXTrendValues, spanYTrendValues, spanZTrendValues };
                // Skips a step when any axis trend lacks either sample, so axes of different
                // lengths cannot cause an index error.
                if (genTrends.Any(x => x.ContainsIndex(index).Not()) ||
                    genTrends.Any(x => x.ContainsIndex(befIndex).Not()))
                    continue;
                var curPos = new Point3DF(spanXTrendValues[index], spanYTrendValues[index], spanZTrendValues[index]);
                var befPos = new Point3DF(spanXTrendValues[befIndex], spanYTrendValues[befIndex], spanZTrendValues[befIndex]);
                leng += curPos.GetDistance(befPos);
            }
            return leng;
        }

        /// <summary>
        /// インデックスから実際の行数を取得
        /// </summary>
        /// <param name="writeRowIndex"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        private static int GetNo(int writeRowIndex, int page)
        {
            // Turns a sheet row into the running No across pages. Examples: page 1 row 21 gives 1,
            // page 2 row 4 gives 4+1-4+34 = 35, and page 3 row 4 gives 86.
            var writeNoOffset = GetWriteNoOffset(page);
            return writeRowIndex + 1 - GetRowNum(page) + writeNoOffset;
        }

        /// <summary>
        /// ページの開始行を取得
        /// </summary>
        /// <param name="pageNo"></param>
        /// <returns></returns>
        private static int GetRowNum(int pageNo)
        {
            // Start row of the data table on the given page.
            if (pageNo == 1)
                return StartRowNumPage1;
            else
                return StartRowNumOther;
        }

        /// <summary>
        /// 処理時間計算書に書き込むためのNoのオフセット値を取得
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        private static int GetWriteNoOffset(int page)
        {
            // Number of data rows on all earlier pages. Example: page 3 gives 34 + 51 * 1 = 85.
            switch (page)
            {
                case 1:
                    return 0;
                case 2:
                    return CanWritePage1RowNum;
                default:
                    return CanWritePage1RowNum + CanWriteRowNum * (page - 2);
            }
        }

        /// <summary>
        /// 指定したセルが空かどうか
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private static bool IsEmpty(ExcelWorksheet sheet, int row, int column)
        {
            // Only a null value counts as empty.
            if (sheet.Cells[row, column].GetValue() == null)
                return true;
            return false;
        }

        /// <summary>
        /// 処理時間計算書を読み込み
        /// </summary>
        /// <param name="filePath">測定結果ファイルパス</param>
        /// <param name="list">時間計算書側の情報</param>
        /// <returns></returns>
        public static bool Read(string filePath, TimeStudyDictionary list)
        {
            //時間計算書の測定結果ファイルの取得
            var fileBaseName = filePath.Substring(0, filePath.LastIndexOf('_'));            
            // The base name is the path up to its last underscore. A file is taken only when its
            // own name up to its last underscore equals that base, so one file of a split output
            // pulls in all of its numbered siblings. All stops at the first workbook that fails
            // and returns false. It returns true when nothing matches.
            return new DirectoryInfo(Path.GetDirectoryName(filePath)).GetFiles()
                .Where(x => x.FullName.Contains(fileBaseName)).ToList()
                .Select(file => new {file, index = file.FullName.LastIndexOf('_')})
                .Where(a => a.file.FullName.Substring(0, a.index)==fileBaseName)
                .Select(a=>a.file)
                .All(file => ReadWorkBook(file.FullName, list));
        }

        /// <summary>
        /// ワークブックを読み込み
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static bool ReadWorkBook(string filePath, TimeStudyDictionary list)
        {
            // Reads one workbook and always forces a garbage collection afterwards, even when
            // reading throws.
            try
            {
                return ReadWorkBook2(filePath, list);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// ワークブックを１つ読み込み
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static bool ReadWorkBook2(string filePath, TimeStudyDictionary list)
        {
            try
            {
                // A missing file raises an exception, which the catch below turns into a recorded
                // error and a false result.
                if (!File.Exists(filePath))
                    App.ThrowException(ResStr(4));
                Ralvero.Common.Data.EPPlus.ExcelEPPlus.Read(filePath, wb => // 入力ファイルを開いて...
                {
                    // Reads the page blocks of the first sheet in order, each block shifted
                    // PageColumnNum columns to the right.
                    var sheet = wb.Worksheets.First();
                    var page = 1;
                    // There is no page limit: the loop ends only when a row's No cell is empty,
                    // and the return then leaves the whole reader callback.
                    while (true)
                    {
                        var canWriteRows = page == 1 ? CanWritePage1RowNum : CanWriteRowNum;
                        var column = (page - 1) * PageColumnNum;

                        for (var row = GetRowNum(page); row < GetRowNum(page) + canWriteRows; row++)
                        {
                            if (IsEmpty(sheet, row, NoColumn + column))
                                return; // Noが空なら終了
                            // 工具番号がある行のみ集計
                            if (IsEmpty(sheet, row, ToolNumColumn + column))
                                continue;

                            // Rows for the same tool number, within one file or across several
                            // files, add into one TimeStudy entry in the caller's dictionary.
                            var no = GetCell(sheet, row, ToolNumColumn + column).ToInt();
                            if (list.ContainsKey(no).Not())
                                list.Add(no, new TimeStudy());
                            list[no].Times[TimeAggregateType.Cut] += GetCell(sheet, row, CutTimeColumn + column);
                            list[no].Times[TimeAggregateType.NotCut] += GetCell(sheet, row, NotCutTimeColumn + column);
                        }
                        page++;
                    }
                });
            }
            catch (Exception ex)
            {
                App.SetErr(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Looks up a numbered resource string in the "TimeStudyFile" section.
        /// </summary>
        private static string ResStr(int no)
        {
            return App.ResStr.Get("TimeStudyFile", no);
        }

        /// <summary>
        /// 出力先を選択して処理時間計算書を書き込み
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="res"></param>
        /// <param name="pathNo"></param>        
        /// <returns>出力ファイル</returns>
        public static (bool,List<string>) SelectAndWrite(IWin32Window owner, ICutResult res, int pathNo)
        {
            // Asks the user for an output path and writes under a progress message. The outcome is
            // a success flag plus the files that were actually written.
            var outPaths = new List<string>();
            try
            {
                // The suggested file name is built from the main program number and the result's
                // start date and time, inside App.DocPath.
                var queryFileName = $@"{App.DocPath}\{res.MainPrgNoStr}_{res.BeginDate.ToYYMMDD(true)}_{res.BeginDate.ToHHMMSS(true)}.xlsx";
                var writeFile = owner.SelectWriteFile("xlsx", queryFileName);
                // Cancelling the dialog is recorded as a cancel, not an error, and returns false
                // with an empty list.
                if (writeFile.IsNullOrEmpty())
                {
                    App.SetCancel();
                    return (false,outPaths);
                }

                ResStr(5).Progress(() => // メッセージを出力して処理を開始...
                {
                    var (result, paths) = Write(writeFile, res, pathNo);
                    // A failed Write is turned into an exception carrying the last error message,
                    // so the catch below reports it.
                    if (!result)
                        App.ThrowException(ResStr(6).FormatStr(App.LastErrMsg));
                    outPaths = paths;
                });
                return (true,outPaths);
            }
            catch (Exception e)
            {
                App.SetErr(e);
                return (false,new List<string>());
            }
        }

        /// <summary>
        /// 処理時間計算書を書き込み
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="res"></param>
        /// <param name="pathNo"></param>        
        /// <returns>出力ファイルパスリスト</returns>
        public static (bool,List<string>) Write(string filePath, ICutResult res, int pathNo)
        {
            try
            {
                // Inserts the 1-based path number before the extension. Example: "out.xlsx" with
                // pathNo 0 becomes "out_Path1.xlsx", and its files become "out_Path1_1.xlsx",
                // "out_Path1_2.xlsx" and so on.
                var fileToWrite = $@"{Path.GetDirectoryName(filePath)}\{Path.GetFileNameWithoutExtension(filePath)}_Path{pathNo + 1}{Path.GetExtension(filePath)}";
                var outPathList = new List<string>();
                "TimeStudy".Log($"TimeStudyExcel Write Path{pathNo}", () =>
                {
                    // CurrenTools must be filled before WriteWb runs, because WriteTool and
                    // WritePalateGraph look tools up in it.
                    CurrenTools = new PathTools();
                    CurrenTools.CopyFrom(res.Tools.GetPathTools(pathNo));
                    var ope = res.GetOperations();

                    string ext = Path.GetExtension(fileToWrite);
                    string name = Path.GetFileNameWithoutExtension(fileToWrite);
                    string dir = Path.GetDirectoryName(fileToWrite);
                    var rowList = CreateRowList(res, ope, pathNo);
                    // Ceiling division. Example: 1000 rows gives 2 full files plus 1 for the
                    // remaining 14, so 3 files. Zero rows gives no file and an empty list, and the
                    // result is still true.
                    var outputFileCount = rowList.Count / CanWriteFileRowNum;
                    outputFileCount += rowList.Count % CanWriteFileRowNum != 0 ? 1 : 0;
                    
                    var xlsxFilePath = App.ExeResourcesPath + $@"\{ModelXlsPath}";
                    for (int fileIndex = 1; fileIndex <= outputFileCount; fileIndex++)
                    {
                        var outPath = $@"{dir}\{name}_{fileIndex}{ext}";
                        var startIndex = (fileIndex - 1) * CanWriteFileRowNum;
                        // Takes up to 493 rows for this file: rows 0–492, 493–985 and 986–999 in
                        // the example above.
                        var target = rowList.GetRange(startIndex, Math.Min(fileIndex * CanWriteFileRowNum, rowList.Count) - startIndex);

                        // Each file starts as a copy of the language-specific template. Only files
                        // that were written successfully are added to the returned list.
                        if (ExcelEPPlus.Write(outPath, xlsxFilePath, wb => WriteWb(res, wb, target, pathNo)).Not())
                            App.ThrowException();
                        else
                            outPathList.Add(outPath);
                    }
                });                
                return (true,outPathList);
            }
            catch (Exception e)
            {
                App.SetErr(e);
                return (false,new List<string>());
            }
        }

        /// <summary>
        /// 加工情報（工程名、ライン名、品番、部品名、日付、素材）を書き込み
        /// </summary>
        private static void WriteHeaderInfo(ExcelWorksheet sheet, ICutResult res,int pathIndex)
        {
            // Without program names for this path, the error is recorded and the header stays
            // blank, but the rest of the workbook is still written.
            if (res.PrgNames(pathIndex,true).Count <= 0)
            {
                App.SetErr(ResStr(9)); 
                return;
            }

            var pgInfo = res.MainPgInfo;            
            sheet.WriteCell(Points["ProcessName"].Y, Points["ProcessName"].X, pgInfo.ProcessName, false);
            sheet.WriteCell(Points["LineName"].Y, Points["LineName"].X, res.Mc.LineName, false);
            sheet.WriteCell(Points["PartsNumber"].Y, Points["PartsNumber"].X, pgInfo.PartCode, false);
            sheet.WriteCell(Points["PartsName"].Y, Points["PartsName"].X, pgInfo.PartName, false);
            // Writes today's date, not the date of the cut result.
            sheet.WriteCell(Points["Date"].Y, Points["Date"].X, DateTime.Today.ToYYYYMMDD(false), false);
            sheet.WriteCell(Points["Material"].Y, Points["Material"].X, pgInfo.Material, false);
        }

        /// <summary>
        /// Fills the chart sheet with cut minutes per tool, sorted from largest to smallest, plus a
        /// running share. It then points the existing chart's bar and line series at those cells.
        /// Any exception is recorded and does not stop the workbook from being written.
        /// </summary>
        private static void WritePalateGraph(ExcelWorkbook wb, List<TimeStudyRow> rows,ICutResult res, int pathIndex)
        {
            var sName = ResStr(1);
            try
            {
                var toolCutSpanSums = new Dictionary<int, TimeSpan>();

                // Sums CutSpan per tool number over the tool rows of this file only, so a tool
                // used several times gets one bar.
                rows.Where(x => x.Type.Equals(WriteType.Stop).Not()).ToList()
                    .ForEach(t =>
                    {
                        if (toolCutSpanSums.ContainsKey(t.Tool.ToolNo).Not())
                            toolCutSpanSums.Add(t.Tool.ToolNo, t.Tool.CutSpan);
                        else
                            toolCutSpanSums[t.Tool.ToolNo] += t.Tool.CutSpan;
                    });

                var temp = new List<KeyValuePair<int, TimeSpan>>(toolCutSpanSums);
                // Sorts in descending order of total cut time.
                temp.Sort((v1, v2) => v2.Value < v1.Value ? -1 : v2.Value > v1.Value ? 1 : 0); // 大きい順へ

                var sumCutTimeMinute = temp.Sum(x => x.Value.TotalMinutes);

                // The sheet at index 2 of the template; its name is used later in the chart
                // formulas.
                var wsWrite = wb.Worksheets[2];
                sName = wsWrite.Name;
                int rowFirst = 3;
                int colFirst = 1;

                var sum = 0.0;
                for (int index = 0; index < temp.Count; index++)
                {
                    var tool = CurrenTools.Find(temp[index].Key);
                    // Only the T and TT machine types label a tool by name alone. Every other type
                    // adds the diameter.
                    string toolName = res.Mc.GetMtType().EqualsAny(MtType.T, MtType.TT).Not()
                        ? ResStr(3).FormatStr(tool.Dia.ToString(CultureInfo.InvariantCulture), tool.Name)
                        : tool.Name;
                    wsWrite.Cells[rowFirst + index, colFirst + 0].Value = "{0}_{1}".FormatStr(temp[index].Key, toolName);
                    wsWrite.Cells[rowFirst + index, colFirst + 1].Value = temp[index].Value.TotalMinutes;
                    // Running share of the total cut time. Example: totals of 6, 3 and 1 minutes
                    // give 0.6, 0.9 and 1.0 in column C.
                    sum += (temp[index].Value.TotalMinutes / sumCutTimeMinute);
                    wsWrite.Cells[rowFirst + index, colFirst + 2].Value = sum;
                }

                var firstRow = 3;
                var lastRow = firstRow + temp.Count - 1; // 見出し行を除いているのではこれだけで大丈夫なはず
                // The first drawing on the chart sheet is expected to be the bar chart; if it is
                // missing, only a log entry is written.
                var chart = (ExcelBarChart)wb.Worksheets[sName].Drawings.FirstOrDefault();
                if (chart == null)
                {
                    App.AddLog("Process design manual chart described error", false);
                    return;
                }

                var excelChartAxis =
                    ((ExcelChart) wb.Worksheets[sName].Drawings.FirstOrDefault())
                    ?.Axis.FirstOrDefault(x => x.AxisPosition.Equals(eAxisPosition.Left));
                if (excelChartAxis != null)
                {
                    // The left axis runs from 0 to the total cut minutes, which is the largest
                    // value any bar could have.
                    excelChartAxis.MaxValue = sumCutTimeMinute;
                    excelChartAxis.MinValue = 0;
                }

                // Rewrites the series range formulas directly in the chart XML. The bar series
                // takes its categories from column A and its values from column B over
                // firstRow..lastRow.
                var barChartTags = GetElem(GetElem(chart.ChartXml, "c:chartSpace"), "c:chart")
                    .GetElem("c:plotArea")
                    .GetElem("c:barChart");
                GetElem(GetElem(GetElem(barChartTags, "c:ser"), "c:cat"), "c:numRef").GetElem("c:f").InnerText =
                    "{0}!$A${1}:$A${2}".FormatStr(sName, firstRow, lastRow);
                GetElem(GetElem(GetElem(barChartTags, "c:ser"), "c:val"), "c:numRef").GetElem("c:f").InnerText =
                    "{0}!$B${1}:$B${2}".FormatStr(sName, firstRow, lastRow);

                var lineChartTags = GetElem(GetElem(chart.ChartXml, "c:chartSpace"), "c:chart")
                    .GetElem("c:plotArea")
                    .GetElem("c:lineChart");
                // The line series uses column A for categories and column C for values, starting
                // one row above firstRow.
                GetElem(GetElem(GetElem(lineChartTags, "c:ser"), "c:cat"), "c:numRef").GetElem("c:f").InnerText =
                    "{0}!$A${1}:$A${2}".FormatStr(sName, firstRow, lastRow);
                GetElem(GetElem(GetElem(lineChartTags, "c:ser"), "c:val"), "c:numRef").GetElem("c:f").InnerText =
                    "{0}!$C${1}:$C${2}".FormatStr(sName, firstRow - 1, lastRow);
            }
            catch (Exception e)
            {
                App.SetErr(e);
            }
        }

        /// <summary>
        /// 処理の停止を書き込み
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="rowIndex"></param>
        /// <param name="columnStartIndex"></param>
        /// <param name="row"></param>
        /// <param name="page"></param>
        private static void WriteStop(ExcelWorksheet sheet, int rowIndex, int columnStartIndex, TimeStudyRow row, int page)
        {
            // Writes only the No, the element name listing the pause reasons joined by commas, and
            // the stop minutes rounded to 2 places. The tool-number column is left empty.
            sheet.WriteCell(rowIndex, NoColumn + columnStartIndex, GetNo(rowIndex, page), false);
            sheet.WriteCell(rowIndex, ElementNameColumn + columnStartIndex,
                ResStr(7).FormatStr(row.PauseReasonsList.Select(x => x.Name()).JoinStr(",")), false);
            sheet.WriteCell(rowIndex, AutoOutTimeColumn + columnStartIndex, Math.Round(row.StopSpan, 2), false);            
        }

        /// <summary>
        /// 工具の使用のデータを書き込み
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="rowIndex"></param>
        /// <param name="columnStartIndex"></param>
        /// <param name="row"></param>
        /// <param name="page"></param>
        /// <param name="res"></param>
        /// <param name="pathIndex"></param>        
        private static void WriteTool(ExcelWorksheet sheet, int rowIndex, int columnStartIndex, TimeStudyRow row, int page,
            ICutResult res, int pathIndex)
        {
            // Writes one tool row: speeds, feeds, diameter, times, air-cut rate and cut length,
            // using the averages stored in the row.
            var span = row.Tool;
            sheet.WriteCell(rowIndex, NoColumn + columnStartIndex, GetNo(rowIndex, page), false);

            var toolOne = CurrenTools.Find(span.ToolNo);
            sheet.WriteCell(rowIndex, ToolNumColumn + columnStartIndex, toolOne.No, false);

            var mc = res.Mc.GetMtType();

            sheet.WriteCell(rowIndex, ElementNameColumn + columnStartIndex, mc.EqualsAny(MtType.T, MtType.TT).Not()
                ? ResStr(8).FormatStr(toolOne.Dia.ToString(CultureInfo.InvariantCulture), toolOne.Name)
                : toolOne.Name, false);

            var mainAxisRevAve = row.AvgTrendValues[CutResultTrendType.MainRevAve];
            // For the M and MM machine types, cut speed is derived from the average revolutions
            // and the tool diameter. Example: 1000 rpm with diameter 10 gives 1000*π*0.01 =
            // 31.416. Other types use the averaged CutSpeed trend.
            var cutSpeedMin = Math.Round(mc.EqualsAny(MtType.M, MtType.MM)
                    ? (mainAxisRevAve * Math.PI * (toolOne.Dia / 1000)) //切削速度[m/min]=平均回転数[min^-1]*π*工具径[m]
                    : row.AvgTrendValues[CutResultTrendType.CutSpeed],
                3);
            var fedPerTime = row.AvgTrendValues[CutResultTrendType.NotCutTime];

            // For the M and MM types with per-minute feed, the value is feed / revolutions /
            // cutter count. Example: 600/1000/4 = 0.15. Without per-minute feed, the FPerMinReal
            // average is used instead. Other types use the FAve average.
            var fedPerRev = Math.Round(mc.EqualsAny(MtType.M, MtType.MM)
                    ? (res.PathResults[pathIndex].FeedIsPerMin
                        ? fedPerTime / mainAxisRevAve / toolOne.CutterCount
                        : res.PathResults[pathIndex].GetTrend(CutResultTrendType.FPerMinReal, span).AverageOrDefault(0))
                    : row.AvgTrendValues[CutResultTrendType.FAve],
                3);

            sheet.WriteCell(rowIndex, CutSpeedMinColumn + columnStartIndex, cutSpeedMin, false);
            sheet.WriteCell(rowIndex, CutSpeedRpmColumn + columnStartIndex, mainAxisRevAve, false);
            sheet.WriteCell(rowIndex, FeedRateMinColumn + columnStartIndex, fedPerTime, false);
            // A division by zero revolutions or zero cutters gives no finite value, and 0 is
            // written instead.
            sheet.WriteCell(rowIndex, FeedRateRevColumn + columnStartIndex, fedPerRev.IsValue().Not() ? 0 : fedPerRev,
                false);
            sheet.WriteCell(rowIndex, CutDiaColumn + columnStartIndex, toolOne.Dia, false);
            var span2 = res.PathResults[pathIndex].TrendInterval;
            var tempSpan = new TimeSpan(span.CutSpan.Ticks);
            
            // Removes the time of the excluded samples (SubCount times TrendInterval in ms) from
            // the cut time, never going below 0. The same amount, capped at the cut span, moves
            // into the non-cut time. Example: 2 min cut, 300 samples at 100 ms gives 1.5 min cut
            // and +0.5 min non-cut.
            var temp = tempSpan - new TimeSpan(0, 0, 0, 0, row.SubCount * span2);
            var cutSpanMinute = Math.Max(temp.TotalMinutes, 0);
            var subMinute = Math.Min(tempSpan.TotalMinutes, new TimeSpan(0,0,0,0,row.SubCount * span2).TotalMinutes);
            
            sheet.WriteCell(rowIndex, CutTimeColumn + columnStartIndex, cutSpanMinute, false);
            sheet.WriteCell(rowIndex, NotCutTimeColumn + columnStartIndex, span.NoCutSpan.TotalMinutes + subMinute, false);
            // The air-cut rate is measured against the adjusted cut minutes, not the raw cut span.
            var airCutRate = CalcAirCutRate(span, res, cutSpanMinute, pathIndex);
            if (airCutRate.IsValue().Not())
                airCutRate = 0;
            sheet.WriteCell(rowIndex, AirCutRateColumn + columnStartIndex, airCutRate, false);
            sheet.WriteCell(rowIndex, CutLengthColumn + columnStartIndex, Math.Round(row.FeedValue, 3), false);
        }

        /// <summary>
        /// Excelファイルの書き込み
        /// </summary>
        /// <param name="res"></param>
        /// <param name="wb"></param>
        /// <param name="rows"></param>
        /// <param name="pathIndex"></param>        
        private static void WriteWb(ICutResult res, ExcelWorkbook wb, List<TimeStudyRow> rows, int pathIndex)
        {
            // Fills one workbook: header, rows placed page by page, chart sheet, tool info sheets
            // and one sheet per program.
            ExcelWorksheet sheet = wb.Worksheets.First();
            WriteHeaderInfo(sheet, res, pathIndex);

            for (int index = 0; index < rows.Count; index++)
            {
                // Rows 0–33 go on page 1, and every following 51 rows start a new page. Example:
                // index 34 lands on page 2 at row 4, index 85 on page 3 at row 4, and index 33 on
                // page 1 at row 54.
                int page = (index < CanWritePage1RowNum ? 0 : 1 + (index - CanWritePage1RowNum) / CanWriteRowNum) + 1;
                int rowIndex = GetRowNum(page) + (index - (page == 1 ? 0 : CanWritePage1RowNum)) % CanWriteRowNum;
                int column = (page - 1) * PageColumnNum;

                if (rows.ContainsIndex(index).Not())
                    break;
                if (rows[index].Type.Equals(WriteType.Stop))
                {
                    WriteStop(sheet, rowIndex, column, rows[index], page);
                }
                else if (rows[index].Type.Equals(WriteType.Tool))// 工具の使用
                {
                    WriteTool(sheet, rowIndex, column, rows[index], page, res, pathIndex);
                }
            }

            // The chart uses the same rows, so its tool totals cover only this file.
            WritePalateGraph(wb, rows, res, pathIndex);

            //工具情報 出力
            CurrenTools.Excel(ToolInfos).ExportToolInfoToSheet(wb.Worksheets, res.Mc);

            sheet = wb.Worksheets.Last();
            // Each program name gets the sheet after the current one, or a newly added sheet when
            // Next returns null.
            foreach (var prgName in res.PrgNames(pathIndex, true))
            {
                sheet = sheet.Next() ?? EPPlusMixIn.Add(wb.Worksheets, string.Empty);
                AnyClass.WriteProgram(sheet, res, prgName, pathIndex);
            }

            // Makes the first sheet active, so the workbook opens on the time-study table.
            wb.Worksheets.First().Activate();
            SelsarenMicsExcelLogo.AddLogo(wb);
        }
    }
}
