/*
 * Holds one machine indicator's settings: the target machine and process, the program spans to
 * aggregate over, aggregation types, trend and notification settings, and an exclusion band. It is
 * read from and written to INI through an IniFlow that nests ProcessInfo, TargetSpans,
 * CodePrgSpans, TrendInfo, ProcessInfos, one NotifyConfig child per aggregate type, and
 * ExcludeConfig. ToIndicatorInfo packs it into a McIndicatorInfo together with its own serialized
 * bytes. Older single-value fields (AggregateType and the NotifyCond settings) are still stored,
 * and ConvertNewConfig moves the old threshold into NotifyConfig once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Mc.MachineryDatas;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio;
using GalleVio.McIndicators;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.McIndicators
{
    /// <summary>工作機械インジケータ項目設定情報</summary>
    public class McIndicatorManageConfig : ConfigBase
    {
        /// <summary>
        /// Key passed to the getMcInfo callback in ToIndicatorInfo.
        /// </summary>
        public string McId { get; set; } = "";

        /// <summary>
        /// The part and program getters below read through this object, so replacing it changes
        /// PartsNum, PartsName, ProcessName and MainPrgName together.
        /// </summary>
        public PipeProcessInfo ProcessInfo { get; set; } = PipeProcessInfo.CreateDefault();

        public List<PipeProcessInfo> ProcessInfos { get; set; } = new List<PipeProcessInfo>();

        ///<summary>インジケータ加工開始日のリスト</summary>
        public List<DateTime> ProcessStartDateList { get; set; } = new List<DateTime>();

        public DateTime ProcessStartDate { get; set; }

        ///<summary>全件切削対応意:加工決定区間</summary>
        public CalcRangeForProcessAll CalcRangeForProcessAll { get; set; }

        /// <summary>
        /// The initializer gives a fresh NewId, while Flow registers "" as this field's default.
        /// </summary>
        public string IndicatorId { get; set; } = McIndicatorInfo.NewId;

        public string IndicatorName { get; set; } = "";

        public IndicatorTargetType TargetType { get; set; }

        /// <summary>集計タイプリスト</summary>
        public List<IndicatorAggregateType> AggregateTypes { get; set; } = new List<IndicatorAggregateType>();
        /// <summary>
        /// Single aggregate type kept from older settings. GetConfig in McIndicatorInfoMixIn turns
        /// it into the list when AggregateTypes is empty.
        /// </summary>
        public IndicatorAggregateType AggregateType { get; set; }

        ///<summary>集計対象のプログラムリスト</summary>
        public List<PrgSpan> TargetSpans { get; set; } = new List<PrgSpan>();

        ///<summary>集計対象時刻リスト</summary>
        public List<PrgSpan> CodePrgSpans { get; set; } = new List<PrgSpan>();

        /// <summary>集計対象の品番</summary>
        public string PartsNum => this.ProcessInfo.PartsNum;

        /// <summary>集計対象の品名</summary>
        public string PartsName => this.ProcessInfo.PartsName;

        /// <summary>集計対象の工程名</summary>
        public string ProcessName => this.ProcessInfo.ProcessName;

        /// <summary>
        /// IsMeasPrgAndBlock matches spans against this name when the caller marks the program as
        /// the main one.
        /// </summary>
        public string MainPrgName => this.ProcessInfo.PrgName;

        /// <summary>集計対象のプログラム</summary>
        public List<string> TargetPrgs => TargetSpans
            .Select(x => x.PrgName)
            .Distinct()
            .ToList();

        /// <summary>集計対象のプログラム名</summary>
        public string TargetPrgName => TargetSpans.IsNullOrEmpty() == false
            ? TargetPrgs.JoinStr(",")
            : "";

        /// <summary>対象NO範囲文字列</summary>
        public string TargetPrgRowNosStr
        {
            get
            {
                // No range is given when there are no spans, or when the spans cover more than one
                // distinct program.
                if (TargetSpans.IsNullOrEmpty()) return "";
                if (TargetPrgs.Count > 1) return "";

                // A single span gives its BlockNo alone, for example "12".
                if (TargetSpans.Count == 1)
                {
                    return TargetSpans.First().BlockNo.ToString();
                }

                // Several spans of one program give the lowest and highest BlockNo to resource
                // pattern 1; blocks 30, 10 and 20 give 10 and 30.
                var rowNos = TargetSpans.Select(x => x.BlockNo).ToList();
                var min = rowNos.Min();
                var max = rowNos.Max();

                return ResStr(1).FormatStr(min, max);
            }
        }

        public CutResultTrendType TrendType { get; set; }

        /// <summary>トレンド情報</summary>
        public CutResultTrendInfo TrendInfo { get; set; } = new CutResultTrendInfo();

        public string TrendName { get; set; } = "";

        /// <summary>トレンド情報が標準設定のままかを返す</summary>
        public bool TrendInfoIsDefault()
        {
            //ベース表示と基準名のどちらかが定義済みならば標準設定のままではない
            if (TrendInfo.Name.IsNullOrEmpty())
            {
                // With no Name, the info counts as default only while TrendType is unset. Any Name
                // makes it non-default.
                return !TrendInfo.TrendType.HasValue;
            }

            return false;
        }

        /// <summary>送信データを順次集計の有効判定に使用するか</summary>
        public bool WillAggregateOnlyOperatingSensorData { get; set; }

        #region 通知関連

        /// <summary>通知が有効か</summary>
        public bool NotifyEnabled { get; set; }

        /// <summary>
        /// NotifyCondType, NotifyCondValue and NotifyEnabled are the older single-threshold
        /// settings. ConvertNewConfig maps them into NotifyConfig.
        /// </summary>
        public IndicatorNotifyCondType NotifyCondType { get; set; }

        public double NotifyCondValue { get; set; }

        public bool MinCutoffEnabled { get; set; }

        public double MinCutoffValue { get; set; }

        /// <summary>
        /// The constructor fills this from IndicatorAggregateTypeMixIn.GetAll with a new
        /// McIndicatorNotifyConfig per key. That is how the Flow loop and the lookup in
        /// ConvertNewConfig find their entries.
        /// </summary>
        public Dictionary<IndicatorAggregateType, McIndicatorNotifyConfig> NotifyConfig { get; set; } = new Dictionary<IndicatorAggregateType, McIndicatorNotifyConfig>();
        public IndicatorAggregateType NotifyAggregateType { get; set; }

        /// <summary>
        /// Saved through Flow, so a stored config that was already converted is not converted again
        /// after reloading.
        /// </summary>
        public bool NewConfigConverted { get; set; }
        #endregion

        /// <summary>
        /// Stored as a child section; its own flow supplies the limit defaults.
        /// </summary>
        public McIndicatorExcludeConfig ExcludeConfig { get; set; } = new McIndicatorExcludeConfig();

        /// <summary>加工終了までの計算待ち時間</summary>
        public static int ProcessEndCalcSec { get; } = 5;

        #region 入出力

        /// <summary>入出力フローの生成</summary>
        IniFlow<McIndicatorManageConfig> Flow
        {
            get
            {
                // Built fresh on each read or write, so it binds to the child objects and
                // NotifyConfig keys present at that moment.
                var flow = new IniFlow<McIndicatorManageConfig>(this);

                flow.AddChildConfig(ProcessInfo, nameof(ProcessInfo));

                flow.Add(x => x.McId, "");
                flow.Add(x => x.ProcessStartDate, DateTime.Today, true);
                flow.Add(x => x.IndicatorId, "");
                flow.Add(x => x.IndicatorName, "");
                flow.Add(x => x.TargetType, IndicatorTargetType.Time);
                flow.Add(x => x.AggregateType, IndicatorAggregateType.LastMax);
                flow.Add(x => x.TrendType, CutResultTrendType.None);
                flow.Add(x => x.TrendName, "");
                flow.Add(x => x.WillAggregateOnlyOperatingSensorData, false);

                flow.Add(x => x.NotifyEnabled, false);
                flow.Add(x => x.NotifyCondType, IndicatorNotifyCondType.OrMore);
                flow.Add(x => x.NotifyCondValue, 0d);

                flow.Add(x => x.MinCutoffEnabled, false);
                flow.Add(x => x.MinCutoffValue, 0d);

                // Both the list and the single AggregateType are stored. An empty list is how
                // GetConfig recognises an older config.
                flow.Add(x => x.AggregateTypes, new List<IndicatorAggregateType>());
                flow.Add(x => x.NotifyAggregateType, IndicatorAggregateType.LastMax);

                flow.AddChildConfigList(this.TargetSpans, nameof(TargetSpans));
                flow.AddChildConfigList(this.CodePrgSpans, nameof(CodePrgSpans));
                flow.AddChildConfig(TrendInfo, nameof(TrendInfo));

                flow.AddChildConfigList(ProcessInfos, nameof(ProcessInfos));
                flow.AddList(ProcessStartDateList, nameof(ProcessStartDateList));

                flow.Add(x => x.CalcRangeForProcessAll, CalcRangeForProcessAll.All);

                flow.Add(t => t.NewConfigConverted, false);

                // Keys are copied with ToList before the loop. Each entry gets a section named
                // from its enum value, such as NotifyConfig_LastMax.
                foreach (var key in NotifyConfig.Keys.ToList())
                {
                    flow.AddChildConfig(NotifyConfig[key], $"NotifyConfig_{key}");
                }

                flow.AddChildConfig(ExcludeConfig, nameof(ExcludeConfig));

                return flow;
            }
        }

        public McIndicatorManageConfig()
        {
            NotifyConfig.Initialize(IndicatorAggregateTypeMixIn.GetAll(), x => new McIndicatorNotifyConfig());
        }

        /// <summary>有効化時処理。AggregateTypesの重複を除去する</summary>
        public override void Validate()
        {
            // Distinct keeps the first occurrences in order, so A, B, A becomes A, B. The list is
            // replaced only when a duplicate exists.
            if (AggregateTypes.Any() && AggregateTypes.Distinct().Count() != AggregateTypes.Count) AggregateTypes = AggregateTypes.Distinct().ToList();
        }

        // 実装

        /// <summary>読み込み処理</summary>
        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        /// <summary>書き出し処理</summary>
        protected override bool WriteInner(IniBase ini, bool all = false) => Flow.Write(ini, all);

        #endregion

        #region サーバへの送信モデルへの変換

        /// <summary>サーバへの送信モデルに変換</summary>
        public McIndicatorInfo ToIndicatorInfo(Func<string, MachineInfo> getMcInfo, DateTime updateTime = default)
        {
            // When getMcInfo returns null, an empty MachineInfo supplies the location fields.
            var mcInfo = getMcInfo(McId) ?? new MachineInfo();

            // Only the first AggregateTypes entry goes into AggregateType, or the enum default if
            // the list is empty. The full list travels in ConfigBinary, taken from this object's
            // current state. A default updateTime becomes DateTime.Now.
            var info = new McIndicatorInfo
            {
                /* ホストで設定するもの */
                Id = IndicatorId,
                McId = McId,
                Country = mcInfo.Country,
                Company = mcInfo.Company,
                Factory = mcInfo.Factory,
                Building = mcInfo.Building,
                LineName = mcInfo.LineName,
                MachineryName = mcInfo.Name, // ノード直下のモデル名ではなく、機械の名前を送信する

                /* データキャプチャで設定するもの */
                IndicatorName = IndicatorName,
                UpdateDate = updateTime.IsDefault() ? DateTime.Now : updateTime,

                TargetType = TargetType,
                TargetValue = TrendName,
                AggregateType = AggregateTypes.FirstOrDefault(),

                //加工情報
                PartsNum = PartsNum,
                PartsName = PartsName,
                ProcessName = ProcessName,
                MainPrgName = MainPrgName,

                ConfigBinary = ToConfigBytes()
            };

            return info;
        }
        #endregion

        #region 時刻->プログラム

        /// <summary>プログラムかどうか判定する</summary>
        /// <param name="isMainPrg">品番プログラムかどうか</param>
        public bool IsMeasPrgAndBlock(string prgName, int block, bool isMainPrg, bool logNoSupport)
        {
            var spans = new List<PrgSpan>();

            // For the main program, spans are matched on MainPrgName, and the prgName argument is
            // not used.
            if (isMainPrg)
            {
                spans = TargetSpans.Where(x => x.PrgName == this.MainPrgName).ToList();
            }
            else
            {
                spans = TargetSpans.Where(x => x.PrgName == prgName).ToList();
            }

            // A program with no matching span is never a measurement target.
            if (spans.Count <= 0) return false;

            // The block must lie between the lowest and highest number of the matching spans,
            // using LogNo when logNoSupport is set and BlockNo otherwise. Spans at 10 and 40
            // accept 25 even though no span sits at 25.
            return block.IsBetween(
                spans.Min(span => logNoSupport ? span.LogNo : span.BlockNo),
                spans.Max(span => logNoSupport ? span.LogNo : span.BlockNo));
        }

        /// <summary>文字列リソース取得</summary>
        private static string ResStr(int no)
        {
            // Looked up under this class's name; entry 1 is the range pattern used by
            // TargetPrgRowNosStr.
            return App.ResStr.Get(nameof(McIndicatorManageConfig), no);
        }

        #endregion

        /// <summary>旧仕様のpoc差異通知設定から、新仕様のNotifyConfigへ変更する</summary>
        public void ConvertNewConfig()
        {
            // Once the flag is set, later calls leave NotifyConfig untouched even if the old
            // fields change.
            if (NewConfigConverted) return;
            if (NotifyEnabled)
            {
                // 確認表示が有効だった場合は、上下限値を更新する
                var cfg = NotifyConfig[NotifyAggregateType];
                // OrMore becomes the maximum, and every other condition type becomes the minimum,
                // on the NotifyAggregateType entry. The old fields themselves are left as they
                // are.
                if (NotifyCondType == IndicatorNotifyCondType.OrMore)
                    cfg.NotifyMaxValue = NotifyCondValue;
                else
                    cfg.NotifyMinValue = NotifyCondValue;
            }
            // The flag is set even when notification was off, so a disabled old setting is never
            // converted later.
            NewConfigConverted = true;
        }
    }

    /// <summary>
    /// Flow defaults this to All, and CalcRangeForProcessAllMixIn.Name gives the display names.
    /// </summary>
    public enum CalcRangeForProcessAll
    {
        ///<summary>全て</summary>
        All,
        ///<summary>最後のプログラムのみ</summary>
        End,
    }
}
