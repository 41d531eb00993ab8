using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.ShareConfigs;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMV.Controls.VolumeViews;
using GalleVio.KaizenApps;
using GalleVio.LoadViews;

namespace Ralvero.VALVARIO.KMV.Controls
{
    /// <summary>
    /// 時間で区分した稼働状況の計算と出力 (the sequence of OperationAggeregateView).
    /// The operation rate of a period is the time of the occupancy types (the program-executing types, or the
    /// types chosen as custom occupancy) divided by the whole: the calendar time of the period when power-off is
    /// included, else the time of the shown types.
    /// </summary>
    public class OperationAggeregateViewSeq
    {
        /// <summary>Sheet layout: status in row 1, titles in row 2, data from row 3 (as OperationView writes).</summary>
        private const int StartRowNum = 3;

        public OperationAggeregateViewSeq(OperationAggeregateView view, AppValuesConfig appValues)
        {
            this.View = view;
            this.AppValues = appValues;
            this.IsOffContain = appValues.Get(this, nameof(IsOffContain), true);
            this.IsCustomOccupancy = appValues.Get(this, nameof(IsCustomOccupancy), false);
            this.CustomOccupancyTypes = appValues.Get(this, nameof(CustomOccupancyTypes), "").Split(',')
                .Where(x => Enum.TryParse<OperationType>(x, out _)).Select(x => (OperationType)Enum.Parse(typeof(OperationType), x)).ToList();
        }

        #region Property

        private OperationAggeregateView View { get; }

        private AppValuesConfig AppValues { get; }

        private LoadResultConfig Config => this.View.Result.Config;

        /// <summary>電源オフを含めるか</summary>
        public bool IsOffContain { get; set; }

        /// <summary>Power-off counts in the date graphs (the view's OffOperationIncluding).</summary>
        private bool OffOperationIncluding => this.IsOffContain && this.Config.AggregateType.IsDayType();

        /// <summary>カスタム占有率か</summary>
        public bool IsCustomOccupancy { get; set; }

        /// <summary>The types counted as operating for the custom occupancy.</summary>
        public List<OperationType> CustomOccupancyTypes { get; private set; }

        /// <summary>The types counted as operating for the rate.</summary>
        public List<OperationType> OccupancyTypes => this.IsCustomOccupancy ? this.CustomOccupancyTypes : OperationTypeMixIn.PrgExecTypes;

        /// <summary>The spans drawn last (written by the Excel output).</summary>
        public OperationSpans spansXlsGraphData;

        /// <summary>The volumes drawn last, by period and process.</summary>
        public Dictionary<DateTime, Dictionary<string, VolumeCount>> GraphVolumes { get; set; } = new Dictionary<DateTime, Dictionary<string, VolumeCount>>();

        /// <summary>The pause reason columns in the order drawn last.</summary>
        public List<PauseReasonKey> LastSortedPauseReasonKeys { get; set; } = new List<PauseReasonKey>();

        /// <summary>The pause reasons by program drawn last.</summary>
        public Dictionary<string, Dictionary<PauseReasonKey, TimeSpan>> LastPrgPauseReasons { get; set; } = new Dictionary<string, Dictionary<PauseReasonKey, TimeSpan>>();

        /// <summary>The time types of the target machine, in their enum order.</summary>
        public List<OperationType> SortedOperationTypes => OperationTypeMixIn.GetAll(this.Config.TargetMc?.MajorType, true, true);

        /// <summary>The name of the rate line: the name of the operation rate graph.</summary>
        public string OperationRateName => LoadGraphType.OperationRate.Name();

        #endregion

        /// <summary>
        /// The stacked types of the date graph: the time types, without power-off and no-data when power-off is
        /// not included.
        /// </summary>
        public List<OperationType> CalcOperationTypes()
        {
            var types = this.SortedOperationTypes;
            if (this.OffOperationIncluding.Not())
            {
                types.RemoveAll(x => x.EqualsAny(OperationType.PowerOff, OperationType.Nodata));
            }
            return types;
        }

        public DateTime NextMonthFirstDate(DateTime date) => new DateTime(date.Year, date.Month, 1).AddMonths(1);

        /// <summary>
        /// The operation rate (0..1) of each date. A period runs from its date to the next day (to the first of
        /// the next month for TotalOperationTimeToDay), cut at the day after endDate.
        /// </summary>
        public List<KeyValuePair<DateTime, double>> CalcOperationRate(OperationSpans spans, List<DateTime> dates, LoadAggregateType aggregateType, DateTime endDate)
        {
            var shownTypes = this.CalcOperationTypes();
            var ret = new List<KeyValuePair<DateTime, double>>();
            foreach (var date in dates)
            {
                double Minutes(OperationType type) => spans.Find(date, type, this.View.SelectedPathIndex)?.Value.TotalMinutes ?? 0;

                var periodEnd = aggregateType == LoadAggregateType.TotalOperationTimeToDay ? this.NextMonthFirstDate(date) : date.AddDays(1);
                periodEnd = new[] { periodEnd, endDate.Date.AddDays(1) + date.TimeOfDay }.Min();
                var whole = this.OffOperationIncluding ? (periodEnd - date).TotalMinutes : shownTypes.Sum(Minutes);
                var part = this.OccupancyTypes.Distinct().Sum(Minutes);
                ret.Add(new KeyValuePair<DateTime, double>(date, whole > 0 ? part / whole : 0));
            }
            return ret;
        }

        /// <summary>
        /// Groups the pause time by M code. Every group holds every reason (its key without the M code, as
        /// NameNonMCode names it), zero where the code has none of it, so the groups share the same columns.
        /// </summary>
        public Dictionary<int, KeyValueList<PauseReasonKey, TimeSpan>> AggreagePauseReason(KeyValueList<PauseReasonKey, TimeSpan> reasons)
        {
            int MCode(PauseReasonKey key) => key.Details?.MCode ?? int.MinValue;
            PauseReasonKey NonMCode(PauseReasonKey key)
            {
                var ret = key.CloneKey();
                if (ret.Details != null) ret.Details.MCode = int.MinValue;
                return ret;
            }

            var reasonKeys = reasons.Select(x => NonMCode(x.Key)).Distinct().ToList();
            var result = new Dictionary<int, KeyValueList<PauseReasonKey, TimeSpan>>();
            foreach (var mCode in reasons.Select(x => MCode(x.Key)).Distinct())
            {
                var list = new KeyValueList<PauseReasonKey, TimeSpan>();
                foreach (var reasonKey in reasonKeys)
                {
                    var time = reasons.Where(x => MCode(x.Key) == mCode && NonMCode(x.Key).Equals(reasonKey)).Sum(x => x.Value.Ticks);
                    list.Add(reasonKey, TimeSpan.FromTicks(time));
                }
                result.Add(mCode, list);
            }
            return result;
        }

        /// <summary>The title of an M code's series, written as PauseReasonKey.Name writes the code.</summary>
        public string ToGraphMStr(int mCode) => mCode.Equals(int.MinValue) ? new PauseReasonKey().InvalidMStr : mCode.ToString("M###0");

        /// <summary>The reasons found in the programs' pauses (only the filter's reason unless it is All).</summary>
        public List<PauseReasonKey> PauseReasonKeys(Dictionary<string, Dictionary<PauseReasonKey, TimeSpan>> reasonsData, PauseReasons reasonFilter)
        {
            return reasonsData.Values.SelectMany(x => x.Keys).Distinct()
                .Where(x => reasonFilter.Equals(PauseReasons.All) || x.Reason.Equals(reasonFilter)).ToList();
        }

        /// <summary>The reason's colour; further keys of the same reason get lighter and darker shades of it.</summary>
        public Color CalcPausePrgGraphColor(List<PauseReasonKey> keys, PauseReasonKey key)
        {
            var index = keys.TakeWhile(x => !x.Equals(key)).Count(x => x.Reason.Equals(key.Reason));
            return CutResultGraphDisplayItem.CreateColor(key.Reason.BaseColor(), index);
        }

        /// <summary>The spans of the selected path of one type, grouped by process (ProcessStr), in first-seen order.</summary>
        public KeyValueList<string, OperationSpans> GetOperationTypeValuePairs(OperationSpans spans, OperationType type)
        {
            var ret = new KeyValueList<string, OperationSpans>();
            foreach (var name in spans.PathItems[this.View.SelectedPathIndex].Where(x => x.Type.Equals(type)).Select(x => x.ProcessStr("\n")).Distinct())
            {
                ret.Add(name, spans.Filter(type, Tool.InvalidNo, McPrgCode.InvalidPrgName, default(DateTime), name));
            }
            return ret;
        }

        /// <summary>The graph dates: the config's dates, moved to the day-shift start when shifts are on.</summary>
        public List<DateTime> GraphDates()
        {
            var dates = this.Config.GetDates();
            return this.Config.EnableDayNightShiftTime ? dates.Select(x => x.Add(this.Config.DayShiftBeginTime)).ToList() : dates;
        }

        /// <summary>Lets the user choose the types counted as operating for the custom occupancy.</summary>
        public void EditCustomOccupancy()
        {
            var form = new KmListSelectForm<OperationType>
            {
                MultiSelect = true,
                Values = this.SortedOperationTypes,
                ValueNameSelector = x => x.Name(),
            };
            form.SetSelectedValues(this.CustomOccupancyTypes);
            if (form.ShowDialogAndDispose(this.View) != DialogResult.OK)
            {
                return;
            }
            this.CustomOccupancyTypes = form.GetSelectedValues();
        }

        public void UpdateAppValues()
        {
            this.AppValues.Set(this, nameof(IsOffContain), this.IsOffContain);
            this.AppValues.Set(this, nameof(IsCustomOccupancy), this.IsCustomOccupancy);
            this.AppValues.Set(this, nameof(CustomOccupancyTypes), this.CustomOccupancyTypes.JoinStr(","));
        }

        #region Output

        /// <summary>Writes the table drawn last to the workbook at fileFullPath.</summary>
        public bool ResultOutput(string fileFullPath)
        {
            if (this.spansXlsGraphData == null)
            {
                return false;
            }
            return ExcelEPPlus.Write(fileFullPath, wb => this.WriteSheet(wb.Worksheets.First()));
        }

        /// <summary>Builds the table drawn last as a sheet and hands it to onCreatedAct.</summary>
        public bool ResultOutput(Action<ExcelWorksheet> onCreatedAct)
        {
            if (this.spansXlsGraphData == null)
            {
                return false;
            }
            using (var package = new ExcelPackage())
            {
                var sheet = package.Workbook.Worksheets.Add("Sheet1");
                this.WriteSheet(sheet);
                onCreatedAct(sheet);
            }
            return true;
        }

        /// <summary>The table the graph of the aggregate type shows: titles, then a row name and values (minutes) a row.</summary>
        public (List<string> titles, KeyValueList<string, List<double>> rows) CreateTable()
        {
            var spans = this.spansXlsGraphData;
            var path = this.View.SelectedPathIndex;
            var type = this.Config.AggregateType;
            var titles = new List<string> { type.Name() };
            var rows = new KeyValueList<string, List<double>>();

            if (type.IsDayType())
            {
                var dates = this.GraphDates();
                var opeTypes = this.CalcOperationTypes();
                var rates = this.CalcOperationRate(spans, dates, type, this.Config.EndDate);
                titles.AddRange(opeTypes.Select(x => x.Name()));
                titles.Add(this.OperationRateName + "[%]");
                titles.Add(Program.ResStr.Get(nameof(OperationAggeregateView), 27));
                foreach (var i in dates.Indexes())
                {
                    var values = opeTypes.Select(x => spans.Find(dates[i], x, path)?.Value.TotalMinutes ?? 0).ToList();
                    values.Add(rates[i].Value * 100);
                    values.Add(this.GraphVolumes.ContainsKey(dates[i]) ? this.GraphVolumes[dates[i]].Values.Sum(x => x.Count) : 0);
                    rows.Add(dates[i].ToYYMMDD(), values);
                }
            }
            else if (type == LoadAggregateType.AggregatedByNcProgramNumber)
            {
                var opeTypes = this.SortedOperationTypes;
                titles.AddRange(opeTypes.Select(x => x.Name()));
                foreach (var item in spans.GetPrgDatePair(path))
                {
                    rows.Add(item.Key, opeTypes.Select(x => item.Value.PathItems[path].Where(y => y.Type.Equals(x)).Sum(y => y.Value.TotalMinutes)).ToList());
                }
            }
            else if (type.EqualsAny(LoadAggregateType.AggregatedByNcProgramNumberAndDayCut, LoadAggregateType.AggregatedByNcProgramNumberAndClassification))
            {
                titles.Add(OperationType.Cutting.Name());
                foreach (var item in this.GetOperationTypeValuePairs(spans, OperationType.Cutting))
                {
                    foreach (var date in this.Config.GetDates())
                    {
                        var minutes = item.Value.PathItems[path].Where(x => x.BeginDate.Equals(date)).Sum(x => x.Value.TotalMinutes);
                        rows.Add($"{item.Key} {date.ToYYMMDD()}", new List<double> { minutes });
                    }
                }
            }
            else if (type == LoadAggregateType.AggregatedByPauseReason)
            {
                var groups = this.AggreagePauseReason(spans.GetPauseReasonData(path));
                var mCodes = groups.Keys.OrderBy(x => x).ToList();
                titles.AddRange(mCodes.Select(this.ToGraphMStr));
                foreach (var key in this.LastSortedPauseReasonKeys)
                {
                    rows.Add(key.NameNonMCode, mCodes.Select(x => groups[x].Where(y => y.Key.Equals(key)).Sum(y => y.Value.TotalMinutes)).ToList());
                }
            }
            else if (type == LoadAggregateType.PauseReasonToNcProgramNumber)
            {
                var keys = this.PauseReasonKeys(this.LastPrgPauseReasons, this.Config.PauseReasonFilter);
                titles.AddRange(keys.Select(x => x.Name));
                foreach (var item in this.LastPrgPauseReasons)
                {
                    rows.Add(item.Key, keys.Select(x => item.Value.ContainsKey(x) ? item.Value[x].TotalMinutes : 0).ToList());
                }
            }
            return (titles, rows);
        }

        private void WriteSheet(ExcelWorksheet sheet)
        {
            var (titles, rows) = this.CreateTable();
            sheet.WriteCell(1, 1, this.Config.GetStatus, false);
            titles.ForEach((i, title) => sheet.WriteCell(2, i + 1, title, false));
            foreach (var i in rows.Indexes())
            {
                sheet.WriteCell(StartRowNum + i, 1, rows[i].Key, true);
                rows[i].Value.ForEach((j, value) => sheet.WriteCell(StartRowNum + i, j + 2, value, false));
            }
        }

        #endregion
    }
}
