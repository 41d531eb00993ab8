using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMLib;
using GalleVio.CutResults;
using GalleVio.Enums;
using GalleVio.HighSampling;
using GalleVio.LoadViews;
using GalleVio;
using GalleVio.ProgramEvaluations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.Work
{
    /// <summary>
    /// パス取得結果クラス
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class PathResult : IDateTimeRange
    {
        /// <summary>追加データ数</summary>
        public int AddAxisCount { get; set; }

        /// <summary>追加データ</summary>
        public Dictionary<int, List<float>> AddAxisTrends { get; set; } = new Dictionary<int, List<float>>();

        /// <summary>追加データ情報</summary>
        public List<AddAxisInfo> AddAxisInfos { get; set; } = new List<AddAxisInfo>();

        /// <summary>開始時刻</summary>
        public DateTime BeginDate { get; set; }

        /// <summary>加工トルク/主軸モータートルク統計情報</summary>
        public Statics CutTorqueStati { get; }

        /// <summary>終了時刻</summary>
        public DateTime EndDate { get; set; }

        /// <summary>送り速度の単位がmm/min</summary>
        public bool FeedIsPerMin { get; set; }

        /// <summary>送りオーバーライド値統計情報</summary>
        public Statics FeedOverrideStats { get; }

        /// <summary>Gコードタイプ</summary>
        public GCodeType GCodeType { get; set; }

        /// <summary>時系列データ リスト</summary>
        public ReadOnlyDictionary<CutResultTrendType, List<List<float>>> ListTrends { get; private set; }

        /// <summary>負荷値データ統計情報</summary>
        public Statics Load { get; }

        /// <summary>
        /// 負荷値計測仕様
        /// </summary>
        public LoadMeasValueType LoadMeasValueType { get; set; }

        /// <summary>
        /// 取得結果
        /// </summary>
        public LoadResult LoadResult { private get; set; }

        /// <summary>主軸オーバーライド値統計情報</summary>
        public Statics MainAxisOverrideStats { get; }

        /// <summary>主軸メインプログラム名称</summary>
        public string MainPrgName { get; set; } = McPrgCode.InvalidPrgName;

        /// <summary>
        /// 旧仕様で読み込んでいるかどうか
        /// </summary>
        public bool OldFeedIsPerMin { get; set; }

        /// <summary>パスNo</summary>
        public int PathNo { get; set; }

        /// <summary>PMCアドレス数</summary>
        public int PmcAddressCount { get; set; }

        /// <summary>PMCアドレス名称一覧(説明含む)</summary>
        public List<string> PmcAddressNameDescs { get; set; }

        /// <summary>PMCアドレス名称一覧</summary>
        public List<string> PmcAddressNames { get; set; }

        /// <summary>PMCアドレス値時系列データ</summary>
        public Dictionary<int, List<float>> PmcAddressTrends { get; set; }

        /// <summary>各チェックボックスがひとつでも索敵されているかどうか</summary>
        public Dictionary<CutResultTrendType, bool> TrendFileExists { get; set; } = new Dictionary<CutResultTrendType, bool>();
        /// <summary>
        /// Existence flags for the abnormal-value band, chosen over TrendFileExists whenever an
        /// isAbnormalValue argument is true. The constructor leaves this dictionary empty.
        /// GetTrendFileExist reads it through ValueOrDefault rather than through the indexer.
        /// </summary>
        public Dictionary<CutResultTrendType, bool> AbnormalValueTrendFileExists { get; set; } = new Dictionary<CutResultTrendType, bool>();

        /// <summary>プログラム区間リスト</summary>
        public List<PrgSpan> PrgSpans { get; }

        /// <summary>
        /// Serialized form of a ProgramEvaluationResult. SetProgramEvaluationResult writes it with
        /// ToConfigString, and GetProgramEvaluationResult parses it into a fresh object on each
        /// call.
        /// </summary>
        public string ProgramEvaluationResultStr { get; set; } = "";

        /// <summary>
        /// Each instance starts with its own empty HighSamplingResult. GetMaxTrendValuePathResult
        /// does not copy this property, so a merged result keeps that empty one.
        /// </summary>
        public HighSamplingResult HighSamplingResult { get; set; } = new HighSamplingResult();

        /// <summary>ウェルダーファンクション区間リスト</summary>
        public List<StringSpan> WelderFuncJobCodeSpans { get; }

        /// <summary>切削力統計情報</summary>
        public Statics RawCutForce { get; }

        /// <summary>G-CODEブロック行数(組付ファイル行数)</summary>
        public int RowGCodeCount { get; set; }

        /// <summary>M-CODEブロック行数(プログラムタッチ用)</summary>
        public int RowMCodeCount { get; set; }

        /// <summary>主軸ヘッド</summary>
        public Dictionary<int, string> SpindleNames { get; set; }

        /// <summary>工具区間リスト</summary>
        public List<ToolSpan> ToolSpans { get; }

        /// <summary>時系列データの起点日時</summary>
        public DateTime TrendBeginDate { get; set; }

        /// <summary>時系列データの間隔(ms)</summary>
        public int TrendInterval { get; set; }

        /// <summary>時系列データ</summary>
        public ReadOnlyDictionary<CutResultTrendType, List<float>> Trends { get; private set; }

        /// <summary>表示用時系列データ</summary>
        private ReadOnlyDictionary<CutResultTrendType, List<float>> DisplayTrends { get; set; }

        /// <summary>異常値帯の時系列データ</summary>
        private ReadOnlyDictionary<CutResultTrendType, List<float>> AbnormalValueTrends { get; set; }

        /// <summary>文字列の時系列データ</summary>
        private ReadOnlyDictionary<CutResultTrendStrType, PathResultTrendStr> TrendStrs { get; }

        public PathResult()
        {
            // Both block counts start at -1. GetMaxTrendValuePathResult copies them unchanged into
            // the merged result.
            RowGCodeCount = -1;
            RowMCodeCount = -1;
            SpindleNames = new Dictionary<int, string>();
            // Both feed-unit flags start true. ReverseFeedTrend reads OldFeedIsPerMin to choose
            // which way it rebuilds Feed and FeedOverride.
            FeedIsPerMin = true;
            OldFeedIsPerMin = true;
            BeginDate = default;
            EndDate = default;

            Dictionary<CutResultTrendType, List<List<float>>> listTrends = new Dictionary<CutResultTrendType, List<List<float>>>();
            // Only types whose IsListValueType is true get a key here, and each key starts with an
            // empty outer list. The dictionary is read-only, but the inner lists can still be
            // filled in place.
            listTrends.Initialize(CutResultTrendTypeMixIn.GetAll().Where(x => x.IsListValueType()).ToList(), _ => new List<List<float>>());
            ListTrends = listTrends.AsReadOnly();

            // Every type from GetAll gets a false flag. This is what lets AccDataExists,
            // AccFftDataExists and GetMainAxisRevTrends use the indexer without a missing-key
            // check, as long as the dictionary is not replaced by one with fewer keys.
            TrendFileExists.Initialize(CutResultTrendTypeMixIn.GetAll(), _ => false);
            LoadMeasValueType = LoadMeasValueType.Normal;
            // Default sample spacing of 250 ms. With it, index 4 maps to 1 s after the trend
            // origin.
            TrendInterval = 250;
            PathNo = 0;
            ToolSpans = new List<ToolSpan>();
            Load = new Statics();
            RawCutForce = new Statics();
            CutTorqueStati = new Statics();
            // Keys come from GetAllNonFft_ListValue, and each gets an empty list. The dictionary
            // cannot be rekeyed, but ReverseFeedTrend clears and refills these lists in place, and
            // CreateDisplayTrends reads them.
            Trends = CutResultTrendTypeMixIn.GetAllNonFft_ListValue().ToDictionary(x => x, _ => new List<float>()).AsReadOnly();
            // One PathResultTrendStr is created per string trend type. SetTrendStrs fills them and
            // GetTrendStr reads them, and types missing here are skipped or yield an empty string.
            TrendStrs = CutResultTrendStrTypeMixIn.GetAll().ToDictionary(x => x, _ => new PathResultTrendStr()).AsReadOnly();
            PrgSpans = new List<PrgSpan>();
            WelderFuncJobCodeSpans = new List<StringSpan>();
            PmcAddressNameDescs = new List<string>();
            PmcAddressNames = new List<string>();
            PmcAddressTrends = new Dictionary<int, List<float>>();
            FeedOverrideStats = new Statics();
            MainAxisOverrideStats = new Statics();
            TrendFileExists.Initialize(CutResultTrendTypeMixIn.GetAll(), _ => false);
            // Uses the same key set as Trends, each key with an empty list. GetTrend and
            // GetTrendMinutes read from here when isAbnormalValue is true.
            AbnormalValueTrends = CutResultTrendTypeMixIn.GetAllNonFft_ListValue().ToDictionary(x => x, _ => new List<float>()).AsReadOnly();
        }

        /// <summary>加速度データが存在するかどうか</summary>
        public List<bool> AccDataExists
        {
            // Returns one flag per acceleration type, in GetAll order, so a caller identifies each
            // flag by its position. The indexer needs every such type to be a key of
            // TrendFileExists.
            get { return CutResultTrendTypeMixIn.GetAll().Where(x => x.IsAcc()).Select(y => TrendFileExists[y]).ToList(); }
        }

        /// <summary>加速度FFTデータが存在するかどうか</summary>
        public List<bool> AccFftDataExists
        {
            // Works the same way as AccDataExists, but over the types where IsAccFft is true.
            get { return CutResultTrendTypeMixIn.GetAll().Where(x => x.IsAccFft()).Select(y => TrendFileExists[y]).ToList(); }
        }

        /// <summary>加工時間</summary>
        public TimeSpan CutSpan
        {
            // Total cutting time is the sum of the CutSpan of every tool span. Overlapping spans
            // are added as they stand.
            get { return ToolSpans.Sum(x => x.CutSpan); }
        }

        /// <summary> F値（実速度）</summary>
        public float FPerMinGCode
        {
            get
            {
                // Dereferences LoadResult.Config.TargetMc without null checks, so LoadResult must
                // be set. Returns 94 when the machine's FocusType string matches MM or M.
                // Otherwise returns 94 when GCodeType is anything other than A. Only a non-M,
                // non-MM machine with G-code type A gets 98.
                if (LoadResult.Config.TargetMc.FocusType.EqualsAny(MtType.MM.MtTypeToStr(), MtType.M.MtTypeToStr()))
                {
                    return 94;
                }
                //GコードタイプがA以外の場合
                if (GCodeType.Equals(GCodeType.A).Not())
                {
                    return 94;
                }
                //それ以外は98固定
                return 98;
            }
        }

        /// <summary>
        /// 該当するTrendTypeリストを作成
        /// </summary>
        /// <param name="isAbnormalValue">異常値帯の時系列データかどうか</param>
        public List<CutResultTrendType> GetEnableTrendList(bool isAbnormalValue = false)
        {
            // Builds a candidate list of trend types, removes repeats, then drops every type whose
            // existence flag is false. The isAbnormalValue argument also selects which flag
            // dictionary is checked.
            List<CutResultTrendType> types = new List<CutResultTrendType>();

            // For the abnormal band every known type is a candidate, and the existence flags alone
            // decide what remains.
            if (isAbnormalValue)
            {
                types = CutResultTrendTypeMixIn.GetAll();
            }
            else
            {

                // The four measurement-type blocks compare against distinct enum values, so at
                // most one of them adds types. Any other LoadMeasValueType adds only the fixed
                // list that follows.
                if (this.LoadMeasValueType == LoadMeasValueType.Normal)
                {
                    //切削力を表示
                    types.AddRange(new[] { CutResultTrendType.Load, CutResultTrendType.CutTorque, CutResultTrendType.CutForce });
                    types.AddRange(CutResultTrendTypeMixIn.CutForceTypes());
                    types.AddRange(CutResultTrendTypeMixIn.CutTorqueTypes());
                    types.AddRange(CutResultTrendTypeMixIn.CutForceRawTypes());
                }

                // With 6-channel measurement the generic Load type and the CutForceTypes group are
                // not offered, unlike the Normal case.
                if (this.LoadMeasValueType == LoadMeasValueType.Normal6ch)
                {
                    //切削力を表示
                    types.AddRange(new[] { CutResultTrendType.CutTorque, CutResultTrendType.CutForce });
                    types.AddRange(CutResultTrendTypeMixIn.CutTorqueTypes());
                    types.AddRange(CutResultTrendTypeMixIn.CutForceRawTypes());
                }

                // Inductosyn-type measurement offers only cut force and its raw channels from the
                // force and torque group.
                if (this.LoadMeasValueType == LoadMeasValueType.InductosynTypeFull)
                {
                    //切削力を表示
                    types.Add(CutResultTrendType.CutForce);
                    types.AddRange(CutResultTrendTypeMixIn.CutForceRawTypes());
                }

                // AE measurement adds only the first AE sensor here. The AE minimum and maximum
                // types are added later for every measurement type.
                if (this.LoadMeasValueType == LoadMeasValueType.AEFull)
                {
                    //AEデータ
                    types.Add(CutResultTrendType.AESensor1);
                }

                //必須表示
                types.Add(CutResultTrendType.MainAxis);
                types.Add(CutResultTrendType.Feed2);
                types.Add(CutResultTrendType.Feed3);
                types.Add(CutResultTrendType.FeedOverride2);
                types.Add(CutResultTrendType.Feed4);
                types.Add(CutResultTrendType.FeedOverride4);
                types.Add(CutResultTrendType.Override);
                types.Add(CutResultTrendType.Override2);
                types.Add(CutResultTrendType.Override3);
                types.Add(CutResultTrendType.MainAxiceOverride);
                types.Add(CutResultTrendType.MainAxiceOverride2);
                types.Add(CutResultTrendType.MainAxiceOverride3);
                types.Add(CutResultTrendType.MainAxiceOverride4);
                types.Add(CutResultTrendType.MainAxisCamp);
                types.Add(CutResultTrendType.ChuckPressureOverride);
                types.Add(CutResultTrendType.ChuckPressureOverride2);
                types.Add(CutResultTrendType.ChuckPressureOverride3);
                types.Add(CutResultTrendType.ChuckPressureOverride4);
                types.Add(CutResultTrendType.ChuckPressure);
                types.Add(CutResultTrendType.ChuckPressure2);
                types.Add(CutResultTrendType.ChuckPressure3);
                types.Add(CutResultTrendType.ChuckPressure4);
                types.Add(CutResultTrendType.MainAxiceRev);
                types.Add(CutResultTrendType.MainAxiceRev2);
                types.Add(CutResultTrendType.MainAxiceRev3);
                types.Add(CutResultTrendType.MainAxiceRev4);
                types.Add(CutResultTrendType.MainAxiceWSTRef);
                types.Add(CutResultTrendType.MainAxiceWSTRef2);
                types.Add(CutResultTrendType.MainAxiceWSTRef3);
                types.Add(CutResultTrendType.DataN1);
                types.Add(CutResultTrendType.MainAxiceWSTRef4);
                types.Add(CutResultTrendType.MainAxiceWSTRev);
                types.Add(CutResultTrendType.MainAxiceWSTRev2);
                types.Add(CutResultTrendType.MainAxiceWSTRev3);
                types.Add(CutResultTrendType.MainAxiceWSTRev4);
                types.Add(CutResultTrendType.FdbAccel);
                types.Add(CutResultTrendType.FdbSpeed);
                types.Add(CutResultTrendType.FdbSpeed2);
                types.Add(CutResultTrendType.FdbSpeed3);
                types.Add(CutResultTrendType.FdbSpeed4);
                types.Add(CutResultTrendType.WSScaleInput);
                types.Add(CutResultTrendType.ActualWorkPieceCount);
                types.Add(CutResultTrendType.WSContact);
                types.Add(CutResultTrendType.WSAcc1);
                types.Add(CutResultTrendType.WSAcc2);
                types.Add(CutResultTrendType.WSAcc3);
                types.Add(CutResultTrendType.WSAcc4);
                types.Add(CutResultTrendType.WSAcc5);
                types.Add(CutResultTrendType.WSAcc6);
                types.Add(CutResultTrendType.MaxWSRev);
                types.Add(CutResultTrendType.MaxWSTRev);
                types.Add(CutResultTrendType.MaxWSTRef);
                types.Add(CutResultTrendType.MaxWSAcc);
                types.Add(CutResultTrendType.WSAlarmTime);
                types.Add(CutResultTrendType.WSAngleErrTime);
                types.Add(CutResultTrendType.CutPoleTemperature);
                types.Add(CutResultTrendType.CutFlank1Temperature);
                types.Add(CutResultTrendType.CutFlank2Temperature);
                types.AddRange(CutResultTrendTypeMixIn.AxisNAngles);
                types.AddRange(CutResultTrendTypeMixIn.AxisNTorques);
                types.Add(CutResultTrendType.SensorCurrentConversion);
                types.Add(CutResultTrendType.SensorCurrentConversion2);
                types.Add(CutResultTrendType.SensorCurrentConversion3);
                types.Add(CutResultTrendType.SensorCurrentConversion4);
                types.Add(CutResultTrendType.SensorCurrentConversion5);
                types.Add(CutResultTrendType.SensorCurrentConversion6);
                types.Add(CutResultTrendType.SensorCurrentConversion7);
                types.Add(CutResultTrendType.SensorCurrentConversion8);
                types.Add(CutResultTrendType.SensorCurrentConversion9);
                types.Add(CutResultTrendType.SensorCurrentConversion10);
                types.AddRange(CutResultTrendTypeMixIn.DataNs);
                types.Add(CutResultTrendType.PmcAddressBits);
                types.AddRange(CutResultTrendTypeMixIn.PowerNs);
                types.AddRange(CutResultTrendTypeMixIn.TemperatureNs);
                types.AddRange(CutResultTrendTypeMixIn.HumidityNs);
                types.AddRange(CutResultTrendTypeMixIn.ResistanceNs);
                types.AddRange(CutResultTrendTypeMixIn.PmNs);
                types.AddRange(CutResultTrendTypeMixIn.AccMps2Ns);
                types.AddRange(CutResultTrendTypeMixIn.SensorCurrentConversionNs);
                types.AddRange(CutResultTrendTypeMixIn.SensorVoltConversionNs);

                // Needs LoadResult and its Config to be set, just as FPerMinGCode does.
                MtType mtType = this.LoadResult.Config.TargetMc.GetMtType();

                types.Add(CutResultTrendType.MainAxisTorque);

                // MotorTorque is a candidate only on M or MM machine types. MainAxisTorque, added
                // just above, is offered for every machine type.
                if (Ralvero.Common.ObjectMixIn.EqualsAny(mtType, MtType.M, MtType.MM))
                {
                    types.Add(CutResultTrendType.MotorTorque);
                }

                types.Add(CutResultTrendType.ToolOffset);
                types.Add(CutResultTrendType.ToolLengthOffset);
                types.Add(CutResultTrendType.Xs);
                types.Add(CutResultTrendType.Ys);
                types.Add(CutResultTrendType.Xm);
                types.Add(CutResultTrendType.Ym);
                types.Add(CutResultTrendType.Zm);
                types.Add(CutResultTrendType.X0);
                types.Add(CutResultTrendType.Y0);
                types.Add(CutResultTrendType.Z0);
                types.Add(CutResultTrendType.S);
                types.Add(CutResultTrendType.S2);
                types.Add(CutResultTrendType.X);
                types.Add(CutResultTrendType.Y);
                types.Add(CutResultTrendType.Z);
                types.Add(CutResultTrendType.ChuckPressureCurrent);
                types.Add(CutResultTrendType.ChuckPressureRef);
                types.Add(CutResultTrendType.ChuckPressureRef2);
                types.Add(CutResultTrendType.ChuckPressureRef3);
                types.Add(CutResultTrendType.ChuckPressureRef4);
                types.Add(CutResultTrendType.AbnormalValue);
                types.Add(CutResultTrendType.ChuckPressureTorqueInfluence);
                types.Add(CutResultTrendType.ChuckPressureTorqueInfluence2);

                types.Add(CutResultTrendType.ChuckPressureTorqueInfluence3);
                types.Add(CutResultTrendType.Zs);
                types.AddRange(CutResultTrendTypeMixIn.FftAggregateNs);

                types.Add(CutResultTrendType.AESensor1Min);
                types.Add(CutResultTrendType.AESensor1Max);
                types.Add(CutResultTrendType.AESensor2Min);
                types.Add(CutResultTrendType.AESensor2Max);
                types.Add(CutResultTrendType.AESensor3Min);
                types.Add(CutResultTrendType.AESensor3Max);
                types.Add(CutResultTrendType.AESensor4Min);
                types.Add(CutResultTrendType.AESensor4Max);
                types.Add(CutResultTrendType.DelayFlag);
            }
            // Collapses entries that were added more than once. For example, CutForce can come
            // both from the explicit array and from a group helper. This runs before the existence
            // filter.
            types = types.RemoveOverlap();

            //各種存在しない時系列データはリストに含めない
            types.RemoveAll(x => GetTrendFileExist(x,isAbnormalValue).Not());
            // Holds only types whose flag is true in the dictionary chosen by isAbnormalValue. An
            // empty result means no trend file was flagged for any candidate.
            return types;
        }

        /// <summary>
        /// 読み込んだ時系列データファイルが、指定した条件に合致するかどうか
        /// 指定した時系列データ種別のファイルが読み込まれているかどうかはここでチェックする
        /// </summary>
        /// <param name="type"></param>
        /// <param name="isAbnormalValue"></param>
        private bool GetTrendFileExist(CutResultTrendType type,bool isAbnormalValue)
        {
            // The isAbnormalValue argument picks the abnormal or normal flag dictionary. The
            // lookup uses ValueOrDefault instead of the indexer used elsewhere, so a type never
            // set through SetTrendFileExist can still be queried.
            return ((isAbnormalValue ? AbnormalValueTrendFileExists : TrendFileExists).ValueOrDefault(type));
        }

        /// <summary>
        /// 時系列データファイルが存在するかどうかをセットします
        /// </summary>
        /// <param name="type"></param>
        /// <param name="isAbnormalValue"></param>
        /// <param name="exist"></param>
        public void SetTrendFileExist(CutResultTrendType type, bool isAbnormalValue, bool exist)
        {
            (isAbnormalValue ? AbnormalValueTrendFileExists : TrendFileExists)[type] = exist;
        }

        /// <summary>
        /// 使用工作機械情報
        /// </summary>
        public MachineInfo Mc
        {
            // Null-propagating, so this is null while LoadResult or its Config is unset.
            // GetSpindleName dereferences it without a check.
            get { return LoadResult?.Config?.TargetMc; }
        }

        /// <summary>
        /// 工具NOリスト
        /// </summary>
        public List<int> ToolNos
        {
            get
            {
                // Tool numbers are taken from the spans in span order before the cleanup below.
                var toolNos = (from span in ToolSpans
                               select span.ToolNo).ToList();
                // Removes duplicates and Tool.InvalidNo, then sorts ascending. Spans with tools 3,
                // 1, 3 and InvalidNo give [1, 3].
                toolNos = toolNos.RemoveOverlap();
                toolNos.Remove(Tool.InvalidNo);
                toolNos.Sort();
                return toolNos;
            }
        }

        /// <summary>
        /// 日付からインデックスに変更をします
        /// </summary>
        /// <param name="date">日付</param>
        /// <returns></returns>
        public double DateToTrendIndex(DateTime date)
        {
            // Returns a fractional index measured from the trend origin. With a 250 ms interval, a
            // date 1.1 s after the origin gives 4.4, and a date before the origin gives a negative
            // value. Callers round, floor or ceiling this result themselves.
            var beginDate = (TrendBeginDate.IsDefault() ? BeginDate : TrendBeginDate);
            var ts = date - beginDate;
            var getIndex = (ts.TotalMilliseconds / TrendInterval.ToDbl());
            return getIndex;
        }

        /// <summary>
        /// 文字列や単位からトレンド情報オブジェクトを作成します
        /// </summary>
        public List<CutResultTrendInfo> TrendInfos(ICutResult res)
        {
            // Entries are concatenated in a fixed order: normal trend types, extra axes, PMC
            // addresses, then abnormal-band types. GetMaxTrendValuePathResult walks this same list
            // to decide where each merged series is stored. Both GetEnableTrendList calls need
            // LoadResult to be set.
            List<CutResultTrendInfo> items = TrendInfosOfTrendType(res, GetEnableTrendList(false));
            items.AddRange(TrendInfosOfAddAxis(res));
            items.AddRange(TrendInfosOfPmc(res));
            items.AddRange(TrendInfosOfTrendTypeAbnormalValue(res, GetEnableTrendList(true)));
            return items;
        }

        public List<CutResultTrendInfo> TrendInfosOfTrendType(ICutResult res, List<CutResultTrendType> trendTypes)
        {
            List<CutResultTrendInfo> items = new List<CutResultTrendInfo>();

            //DataN1など名称がバラバラだから番号は連番になっていない
            //Nの後ろのディスプレイ上とファイル上の番号だと、Nの文字列をつけている位置がちがってややこしいのでファイル側は_を後ろにつける
            foreach (var trendType in trendTypes)
            {
                string trendName = GetTrendName(res, trendType);
                string unit = trendType.Unit();

                // A raw cut-force channel measured from the POWER torque source is shown in
                // percent instead of the unit the type declares.
                if (trendType.IsCutForceRaw() && res.TorqueSource == CutTorqueSrc.POWER) { unit = "%"; }

                items.Add(new CutResultTrendInfo(trendType) { Name = trendName, Unit = unit });
            }

            return items;
        }

        public List<CutResultTrendInfo> TrendInfosOfAddAxis(ICutResult res)
        {
            List<CutResultTrendInfo> items = new List<CutResultTrendInfo>();

            //追加軸
            for (int i = 0; i < AddAxisCount; i++)
            {
                // Reads AddAxisInfos for positions 0 to AddAxisCount-1, so AddAxisInfos must have
                // at least AddAxisCount entries.
                var info = AddAxisInfos[i];
                // Axes without trend-graph support are skipped, but the loop index still advances.
                // AddAxisIndex therefore gives the position in AddAxisInfos and AddAxisTrends, not
                // the position in the returned list.
                if (!info.TrendGraphSupport) { continue; }
                items.Add(new CutResultTrendInfo() { Name = info.Name, Unit = info.Unit, AddAxisIndex = i });
            }
            return items;
        }

        /// <summary>
        /// The first matching case wins. A raw cut-force type tied to a spindle is labelled with
        /// the torque source name plus the spindle name. Any other spindle type uses the result's
        /// own trend name plus the spindle name, and non-spindle types use the trend name alone.
        /// The spindle index passed on is No() minus one, so a type numbered 2 asks for spindle
        /// index 1, whose numeric fallback label is "2".
        /// </summary>
        public string GetTrendName(ICutResult res, CutResultTrendType trendType)
        {
            //波形の名称
            return (ObjectMixIn.Switch(true)
            .Case(_ => trendType.IsSpindleData() && trendType.IsCutForceRaw(),
                  _ => $"{res.TorqueSource.Name()}-{GetSpindleName(trendType.No() - 1, res)}")
            .Case(_ => trendType.IsSpindleData(),
                  _ => $"{res.TrendName(trendType)}-{GetSpindleName(trendType.No() - 1, res)}")
            .Default(_ => res.TrendName(trendType)));
        }

        /// <summary>
        /// PMCアドレスの名称の一覧を取得する
        /// </summary>
        public List<CutResultTrendInfo> TrendInfosOfPmc(ICutResult res)
        {
            List<CutResultTrendInfo> items = new List<CutResultTrendInfo>();

            //PMCアドレス
            for (int i = 0; i < PmcAddressCount; i++)
            {
                // The name includes the description, and the unit is always empty.
                // PmcAddressNameDescs must hold at least PmcAddressCount entries.
                items.Add(new CutResultTrendInfo() { Name = PmcAddressNameDescs[i], Unit = "", PmcAddressIndex = i });
            }
            return items;
        }

        /// <summary>
        /// 異常値帯の時系列データ名称を取得し
        /// CutResultTrendInfoオブジェクトのリストで返却する
        /// </summary>
        public List<CutResultTrendInfo> TrendInfosOfTrendTypeAbnormalValue(ICutResult res, List<CutResultTrendType> trendTypes)
        {
            List<CutResultTrendInfo> items = new List<CutResultTrendInfo>();

            //DataN1など名称がバラバラだから番号は連番になっていない
            //Nの後ろのディスプレイ上とファイル上の番号だと、Nの文字列をつけている位置がちがってややこしいのでファイル側は_を後ろにつける
            foreach (var trendType in trendTypes)
            {
                // The label is the AbnormalValue trend name, a hyphen, then the normal label, for
                // example "<abnormal name>-<trend name>". Setting IsAbnormalValue makes
                // GetTrend(info) read AbnormalValueTrends for this entry.
                string trendName = res.TrendName(CutResultTrendType.AbnormalValue) + "-" + GetTrendName(res, trendType);

                items.Add(new CutResultTrendInfo(trendType) { Name = trendName, Unit = "", IsAbnormalValue = true });

            }

            return items;
        }

        /// <summary>
        /// 指定した時刻のプログラムスパンのログ番号を取得する
        /// </summary>
        public List<int> GetLogNos(List<DateTime> dts)
        {
            // Returns one log number per date, in the same order as the dates. This needs PrgSpans
            // to be non-empty whenever dts is, because GetPrgSpans leaves an entry null when there
            // is no span to pick.
            List<int> logNos = new List<int>();

            foreach (var span in GetPrgSpans(dts))
            {
                logNos.Add(span.LogNo);
            }

            return logNos;
        }

        /// <summary>指定した時刻の区間を返す</summary>
        public PrgSpan GetPrgSpan(DateTime date)
        {
            return PrgSpans.FindByBinarySearch(date);
        }

        /// <summary>
        /// 指定した時刻範囲のプログラムスパンを取得する
        /// </summary>
        /// <param name="dts">時刻範囲</param>
        public List<PrgSpan> GetPrgSpans(List<DateTime> dts)
        {
            //log番号の変わり目を指定した時刻の区間を取得する
            var logIndex = 0;
            List<PrgSpan> result = new List<PrgSpan>();
            foreach (var dt in dts)
            {
                PrgSpan result1 = null;
                // logIndex carries over between dates, so dts must be ascending and PrgSpans in
                // time order; a later date never looks at spans before the previous match. When no
                // span contains a date, the first span ending after it, or else the last span, is
                // added, not null, and the next date starts searching from there.
                for (int i = logIndex; i < PrgSpans.Count; i++)
                {
                    result1 = PrgSpans[i];
                    logIndex = i;
                    if (result1.EndDate >= dt)
                    {
                        break;
                    }
                }
                result.Add(result1);
            }

            return result;
        }

        /// <summary>指定した時刻の区間を返す</summary>
        public StringSpan GetWelderFuncJobCodeSpan(DateTime date)
        {
            return WelderFuncJobCodeSpans.FindByBinarySearch(date);
        }

        /// <summary>
        /// 指定日時の工具番号を取得
        /// </summary>
        public List<int> GetToolNos(List<DateTime> dts)
        {
            // Returns one tool number per input date, so the result can be indexed in parallel
            // with dts. ValidateIndexes depends on this.
            List<int> ToolNos = new List<int>();
            foreach (var dt in dts)
            {
                int tNo = Tool.InvalidNo;
                // Each date scans every span from the start rather than resuming from the last
                // match, so dts need not be sorted.
                for (int i = 0; i < ToolSpans.Count; i++)
                {
                    var span = ToolSpans[i];
                    // Both span ends are inclusive. Where two spans share a boundary instant, the
                    // earlier span in the list wins. A date covered by no span gets
                    // Tool.InvalidNo.
                    if (!(span.BeginDate > dt || span.EndDate < dt))
                    {
                        tNo = span.ToolNo;
                        break;
                    }
                }
                ToolNos.Add(tNo);
            }

            return ToolNos;
        }

        /// <summary>
        /// 追加軸の経過時間(min)のデータリストを取得
        /// </summary>
        /// <param name="index">取得する追加軸のインデックス</param>
        public List<double> GetAddAxisTrendMinutes(int index)
        {
            //エラーチェック
            if (AddAxisCount <= index) { KMLib.App.ThrowException(); }

            //ファイル途中から作ったバッチによる書き出しでトレンドデータ最初にためたデータ分のオフセットを考慮
            double offset = (TrendBeginDate.IsDefault() ? 0 : Math.Abs((BeginDate - TrendBeginDate).TotalMinutes));
            // Point i is i × TrendInterval ms, in minutes, plus the offset from TrendBeginDate to
            // BeginDate. With a 250 ms interval and BeginDate 2 minutes after TrendBeginDate,
            // index 4 gives about 2.0167. The absolute value makes the offset positive whichever
            // date is earlier.
            List<double> ret = new List<double>();
            for (int i = 0; i < AddAxisTrends[index].Count; i++)
            {
                ret.Add(TrendIndexToSpan(i).TotalMinutes + offset);
            }
            return ret;
        }

        /// <summary>
        /// キーが対象の時系列データ種別の名称。値にその時系列データの値リストを設定する辞書を返す
        /// </summary>
        /// <param name="cutResult"></param>
        private static Dictionary<CutResultTrendInfo, List<float>> GetAllValidValues(CutResult cutResult, int selectedToolNo, Operations opes)
        {
            // Static method that always reads the PathResult at the recording's TargetPathNo, not
            // the instance it is called through. Keys are the info objects from that path, so a
            // caller holding infos from another recording finds entries only if CutResultTrendInfo
            // compares equal by value.
            Dictionary<CutResultTrendInfo, List<float>> dic = new Dictionary<CutResultTrendInfo, List<float>>();

            var infos = cutResult.PathResults[cutResult.TargetPathNo].TrendInfos(cutResult);
            foreach (var info in infos)
            {
                var list = GetValidValues(cutResult, selectedToolNo, opes, info);
                dic.Add(info, list);
            }
            return dic;
        }

        public double GetIntervalFromDataCount(int dataCount)
        {
            // Seconds per sample equals (origin offset + path duration) divided by dataCount. A 60
            // s path with no offset and 240 samples gives 0.25. The division is done in double, so
            // a zero count gives infinity or NaN rather than an exception.
            var beginDate = (TrendBeginDate.IsDefault() ? 0 : Math.Abs((BeginDate - TrendBeginDate).TotalSeconds));
            var ts = (beginDate + (EndDate - BeginDate).TotalSeconds);
            return ts / dataCount;
        }

        public List<int> GetIndexListFromSpan(CutResultTrendType type, IDateTimeRange range)
        {
            // Rounds outward, flooring the begin index and ceiling the end index, so partial
            // samples at both edges are included. With 250 ms spacing, a range from 0.3 s to 0.9 s
            // gives 1.2 → 1 and 3.6 → 4, which is indices 1 to 4. GetTrend rounds the opposite
            // way.
            var startIndex = Math.Floor(DateToTrendIndex(range.BeginDate)).ToInt();
            startIndex = startIndex.ToOver(0);
            var endIndex = Math.Ceiling(DateToTrendIndex(range.EndDate)).ToInt();
            endIndex = endIndex.ToUnder(Trends[type].LastIndex());
            // endIndex itself is included. A begin past the last sample gives an empty list.
            return Enumerable.Range(startIndex, Math.Max(0, endIndex - startIndex + 1)).ToList();
        }

        /// <summary>
        /// 指定した範囲内のListで格納されているトレンドを漏れなく取り出す
        /// </summary>
        public List<List<float>> GetListTrend(CutResultTrendType type, IDateTimeRange range)
        {
            // Uses the same outward rounding as GetIndexListFromSpan, but bounded by ListTrends.
            // Only list-valued types are keys of ListTrends.
            var startIndex = Math.Floor(DateToTrendIndex(range.BeginDate)).ToInt();
            startIndex = startIndex.ToOver(0);
            var endIndex = Math.Ceiling(DateToTrendIndex(range.EndDate)).ToInt();
            endIndex = endIndex.ToUnder(ListTrends[type].LastIndex());
            List<List<float>> ret = new List<List<float>>();
            // When the whole range lies past the last stored entry, the bounded end falls below
            // the start and an empty list is returned.
            if (endIndex >= startIndex)
            {
                ret = ListTrends[type].GetRangeByIndex(startIndex, endIndex);
            }

            return ret;
        }

        /// <summary>指定した時刻と一番近い時系列データを返す</summary>
        public List<float> GetListTrend(CutResultTrendType type, DateTime date)
        {
            // Rounds to the nearest sample. Outside the stored range it returns a new empty list.
            // Inside the range it returns the stored inner list itself, so changes a caller makes
            // affect this result.
            var index = DateToTrendIndex(date).Round(0).ToInt();
            if (ListTrends[type].ContainsIndex(index))
            {
                return ListTrends[type][index];
            }
            return new List<float>();
        }

        public object GetListTrendToObject(CutResultTrendType type, DateTime date)
        {
            return GetListTrend(type, date);
        }

        public List<LoadStatics> GetLoadStaticsEachTool(MachineMajorType majorType)
        {
            var ret = new List<LoadStatics>();
            foreach (ToolSpan span in ToolSpans)
            {
                // Produces one entry per tool span, so a tool used in several spans appears
                // several times. Both dates are the path's BeginDate, not the span's.
                LoadStatics item = new LoadStatics();
                item.Type = majorType.RealWorkOperationType();
                item.BeginDate = BeginDate;
                item.MainPrgName = MainPrgName;
                item.CutBeginDate = BeginDate;
                item.ToolNo = span.ToolNo;
                item.Value.Max = span.Load.Max;
                item.Value.Ave = span.Load.Ave;
                ret.Add(item);
            }
            return ret;
        }

        public List<List<float>> GetMainAxisRevTrends(IDateTimeRange range)
        {
            var ret = new List<List<float>>();
            foreach (var item in CutResultTrendTypeMixIn.MainAxisSpeedTypes())
            {
                // Types without a trend file are skipped and leave no placeholder. A position in
                // the result therefore does not identify a fixed speed type.
                if (TrendFileExists[item].Not()) { continue; }
                var temp = GetTrend(item, range);
                ret.Add(temp);
            }
            return ret;
        }

        /// <summary>
        /// 軌跡全体のPathResultを返す
        /// Trend：対象PathResultの最大値をリストにして保持する
        /// 　　　　ただしPathResult内で最大値取得後ツール状態でのフィルタリングをするため
        ///         ここで最大値指定しても反映されない
        /// LoadStatics：対象PathResultと同じ
        /// PrgSpan：複数取得する
        /// ToolSpan：複数取得する
        /// WelderFuncJobCodeSpan：複数取得する
        /// OperationType：複数取得する
        /// </summary>
        /// <param name="cutResults"></param>
        public PathResult GetMaxTrendValuePathResult(List<CutResult> cutResults, int selectedToolNo, int selectedPathNo)
        {
            //描くパスの渡されたCutResultのパスリザルトの1つ選択すと
            CutResult cutResult = cutResults.FirstOrDefault();
            // cutResults must be non-empty; otherwise FirstOrDefault yields null and this
            // dereference throws. The first recording's path at selectedPathNo is the base for
            // everything copied below.
            PathResult pathResult = cutResult.PathResults[selectedPathNo];

            // The base path's infos decide which series the merged result contains. The
            // initializer below copies AddAxisInfos with ToList. PmcAddressNames,
            // PmcAddressNameDescs, SpindleNames and both existence-flag dictionaries are shared by
            // reference with the base path.
            var infos = pathResult.TrendInfos(cutResult);

            //トレンドリザルトは新規に作る
            PathResult result = new PathResult()
            {
                AddAxisCount = pathResult.AddAxisCount,
                AddAxisInfos = pathResult.AddAxisInfos.ToList(),
                BeginDate = pathResult.BeginDate,
                EndDate = pathResult.EndDate,
                FeedIsPerMin = pathResult.FeedIsPerMin,
                GCodeType = pathResult.GCodeType,
                LoadResult = pathResult.LoadResult,
                MainPrgName = pathResult.MainPrgName,
                LoadMeasValueType = pathResult.LoadMeasValueType,
                OldFeedIsPerMin = pathResult.OldFeedIsPerMin,
                PathNo = pathResult.PathNo,
                PmcAddressCount = pathResult.PmcAddressCount,
                PmcAddressNameDescs = pathResult.PmcAddressNameDescs,
                PmcAddressNames = pathResult.PmcAddressNames,
                RowGCodeCount = pathResult.RowGCodeCount,
                RowMCodeCount = pathResult.RowMCodeCount,
                SpindleNames = pathResult.SpindleNames,
                TrendBeginDate = pathResult.TrendBeginDate,
                TrendFileExists = pathResult.TrendFileExists,
                AbnormalValueTrendFileExists = pathResult.AbnormalValueTrendFileExists,
                TrendInterval = pathResult.TrendInterval,
            };

            //取得するIndex対応のプログラムや工具スパンなどの名称Listを格納する
            //CutForceなども時系列データが存在するIndexのみ
            Dictionary<CutResultTrendType, List<List<float>>> dicTrendsList = new Dictionary<CutResultTrendType, List<List<float>>>();
            // The list trends come from the instance this method is called on, not from
            // pathResult. The inner lists are shared, not copied.
            foreach (var type in ListTrends.Keys)
            {
                dicTrendsList.Add(type, ListTrends[type]);
            }
            result.ListTrends = dicTrendsList.AsReadOnly();

            // The spans are copied whole. They are not narrowed to the selected tool, even though
            // the merged values are.
            result.PrgSpans.AddRange(pathResult.PrgSpans);
            result.ToolSpans.AddRange(pathResult.ToolSpans);
            result.WelderFuncJobCodeSpans.AddRange(pathResult.WelderFuncJobCodeSpans);

            var validValuesList = new List<Dictionary<CutResultTrendInfo, List<float>>>();

            //各データファイルで有効なデータを取得する
            foreach (var c in cutResults)
            {
                // Each recording is filtered with its own operations and the selected tool.
                // validValuesList is positionally parallel to cutResults, which the merge loop
                // relies on.
                Dictionary<CutResultTrendInfo, List<float>> validValuesDic = GetAllValidValues(c, selectedToolNo, c.GetOperations());
                validValuesList.Add(validValuesDic);
            }

            Dictionary<CutResultTrendInfo, List<float>> maxDic = new Dictionary<CutResultTrendInfo, List<float>>();

            //複数パスを横断したときにそれぞれのT状態（★工具状態では★ない！）から時系列データのリストを取り出し、
            //最大値を保持するリストを作成し、
            //CutResultTrendInfoを保持する辞書にセットする
            //存在しない場所には、格納する起点にしているパスのデータを格納する
            foreach (var info in infos)
            {
                // rangeCnt caps every merged series at the base path's raw sample count. temList
                // grows only as far as values arrive, starting each new slot at float.MinValue so
                // the first Math.Max takes the real value.
                List<float> temList = new List<float>();
                int rangeCnt = pathResult.GetTrend(info).Count;

                for (int i = 0; i < cutResults.Count; i++)
                {
                    //このループで存在しない場所には、格納する起点にしているパスのデータを格納する。
                    if (validValuesList[i].ContainsKey(info))
                    {
                        var values = validValuesList[i][info];
                        // Merges by position. Because GetValidValues compacts away invalid
                        // samples, position j means the j-th valid sample of each recording, not
                        // one shared time. With rangeCnt 3, A = [1, 5, 2] and B = [4, 0], the
                        // result is [4, 5, 2].
                        for (int j = 0; j < Math.Min(rangeCnt, values.Count); j++)
                        {
                            if (temList.Count <= j) { temList.Add(float.MinValue); }
                            temList[j] = Math.Max(values[j], temList[j]);
                        }
                    }
                    else
                    {
                        // When a recording has no entry for this info, the base path's trend
                        // takes its place and is merged position by position up to rangeCnt.
                        var baseValues = pathResult.GetTrend(info);
                        for (int j = 0; j < rangeCnt; j++)
                        {
                            if (temList.Count <= j) { temList.Add(float.MinValue); }
                            temList[j] = Math.Max(baseValues[j], temList[j]);
                        }
                    }
                }

                // The list can end up shorter than rangeCnt, or empty, when every recording has
                // fewer valid samples.
                maxDic.Add(info, temList);

            }

            //そして最後に、逆流気味ではあるが、CutResultTrendInfoから情報を得ている
            //CutResultTrendTypeやAddAxisIndex,PmcAddresIndexを取得し適切に格納する
            //対象PathResultのTrendInfo⇒ret用の変数の順で格納するので、漏れる項目がないはず
            Dictionary<CutResultTrendType, List<float>> retTrendDic = new Dictionary<CutResultTrendType, List<float>>();

            foreach (var info in infos)
            {
                if (info.AddAxisIndex.HasValue)
                {
                    // Entries are routed in the same priority as GetTrend(info): extra-axis index
                    // first, then PMC index, then trend type. An info carrying none of these
                    // raises NotSupportedException.
                    result.AddAxisTrends.Add(info.GetAddAxisIndex(), maxDic[info]);
                    continue;
                }
                if (info.PmcAddressIndex.HasValue)
                {
                    result.PmcAddressTrends.Add(info.PmcAddressIndex.Value, maxDic[info]);
                    continue;
                }
                if (info.TrendType.HasValue)
                {
                    retTrendDic.Add(info.TrendType.Value, maxDic[info]);
                    continue;
                }
                throw new NotSupportedException();
            }



            //ここまでで取得処理が漏れているのは、通常負荷,追加波形以外のデータ和東部取得する
            //異常値波形などのデータ類を取得する
            foreach (var item in pathResult.Trends.Keys)
            {
                // Any Trends key still missing is filled from the first recording's valid values
                // only, without taking a maximum across recordings.
                if (retTrendDic.ContainsKey(item)) { continue; }
                var values = GetValidValues(cutResult, selectedToolNo, cutResult.GetOperations(), item);
                retTrendDic.Add(item, values);
            }

            // Replaces the empty per-type lists made by the constructor. The merged result's
            // AbnormalValueTrends stay empty.
            result.Trends = retTrendDic.AsReadOnly();

            return result;

        }

        /// <summary>
        /// PMCアドレスの時系列データの経過時間(min)のデータリストを取得
        /// </summary>
        /// <param name="index">取得するPMCアドレスのインデックス</param>
        public List<double> GetPmcAddressTrendMinutes(int index)
        {
            //エラーチェック
            if (PmcAddressCount <= index) { KMLib.App.ThrowException(); }

            //ファイル途中から作ったバッチによる書き出しでトレンドデータ最初にためたデータ分のオフセットを考慮
            double offset = (TrendBeginDate.IsDefault() ? 0 : Math.Abs((BeginDate - TrendBeginDate).TotalMinutes));
            List<double> ret = new List<double>();

            // Builds the same minute axis as GetAddAxisTrendMinutes, sized by the PMC series at
            // index instead.
            for (int i = 0; i < PmcAddressTrends[index].Count; i++)
            {
                ret.Add(TrendIndexToSpan(i).TotalMinutes + offset);
            }
            return ret;
        }

        /// <summary>
        /// プログラムスパンを取得
        /// </summary>
        /// <param name="prgName">プログラム名称</param>
        /// <param name="startBlock">開始ブロックNo</param>
        /// <param name="endBlock">終了ブロックNo</param>
        /// <param name="isLoadEqualize">負荷平準化で設定された加工区間を描いているかどうか</param>
        /// <param name="time">指定しない場合はDateTimeのデフォルト値</param>
        public List<PrgSpan> GetPrgSpans(string prgName, int startBlock, int endBlock, bool isLoadEqualize, DateTime time = default, bool disableOffsetSelect = false)
        {
            //指定したプログラム名称のブロック区間のリスト
            List<List<PrgSpan>> list = new List<List<PrgSpan>>();

            //開始ブロックが名称、終了ブロック名称と一致するまでスルーする
            //開始ブロック名称から終了ブロック名称と一致するまで保持する
            bool startCatch = false;

            //一時保存場所
            List<PrgSpan> spanList = new List<PrgSpan>();

            //加工時間集計起点ブロック名称
            for (int i = 0; i < PrgSpans.Count; i++)
            {
                //指定したプログラム名称ではない場合は捨てる
                if (PrgSpans[i].PrgName != prgName) { continue; }

                //指定したプログラム名称の場合

                //開始ブロック名称に一致するまで回す
                if (startCatch.Not())
                {
                    //指定したプログラム名称の場合
                    //開始ブロック名称に一致したかどうか
                    if (PrgSpans[i].BlockNo >= startBlock && PrgSpans[i].BlockNo <= endBlock)
                    {
                        //開始ブロック名称に一致した場合
                        spanList = new List<PrgSpan>();

                        // A group opens at the first matching span whose BlockNo lies inside
                        // [startBlock, endBlock]. For example, with startBlock 10 and endBlock 30,
                        // spans 10, 20 and 30 form one group: 10 opens it, 20 is appended, and 30
                        // closes it.
                        startCatch = true;

                        //開始ブロックが指定したブロックと違う場合は負荷平準化の制御ズレを補正するため、ファイル途中から取得した場合にオフセットできるように一つ前のプログラムスパンを取得
                        if (PrgSpans[i].BlockNo > startBlock && isLoadEqualize && disableOffsetSelect.Not())
                        {
                            // Reaches back to the span just before i in the whole list, whatever
                            // its program, and takes PrgSpans[0] when i is 0. This happens only
                            // when the opening block overshoots startBlock, load equalizing is on,
                            // and offset selection is not disabled.
                            spanList.Add(PrgSpans[Math.Max(0, i - 1)]);    //ここで取得した区間は開始ブロックと直前のブロックの区間であることに注意
                        }

                        if (PrgSpans[i].BlockNo <= endBlock)
                        {
                            spanList.Add(PrgSpans[i]);
                        }

                        //取得したブロックが終了ブロックを超えていた場合はリストAddをして終了
                        if (PrgSpans[i].BlockNo >= endBlock)
                        {
                            // A single opening span already at or past endBlock closes its own
                            // group at once. Duplicates are removed because the earlier span taken
                            // above can be the same object.
                            spanList = spanList.RemoveOverlap();
                            list.Add(spanList);

                            startCatch = false;
                            continue;
                        }
                    }
                    continue;
                }

                //開始ブロックが一致している場合

                //終了ブロックの場合はリストAdd後ループ終了
                if (startCatch == true && PrgSpans[i].BlockNo >= endBlock)
                {
                    // With offset selection disabled, a closing span that overshoots endBlock is
                    // left out of the group. Only an exact endBlock match is kept.
                    if (disableOffsetSelect.Not() || PrgSpans[i].BlockNo == endBlock) { spanList.Add(PrgSpans[i]); }
                    // A group still open when the scan ends is never added to the list, so an
                    // unfinished final run yields nothing.
                    list.Add(spanList);
                    startCatch = false;
                    continue;
                }

                //終了まで保持
                if (startCatch == true)
                {
                    // Spans between the opening and closing blocks are kept whatever their
                    // BlockNo, including numbers below startBlock.
                    spanList.Add(PrgSpans[i]);
                    continue;
                }
            }

            //ここまでで取得が成功していない場合は空のリストを返却
            if (list.Count <= 0) { return new List<PrgSpan>(); }

            //指定した時間が最も近いスパンを返却。
            //該当する加工区間が複数ある場合に引数なしなら一番始めの加工区間を返す
            var settedTimeSpan = time.IsDefault() ? list.First() :
                        list.Where(x => x.Count > 0).ToList().GetMinItem(x => Math.Abs((x.FirstOrDefault(new PrgSpan()).BeginDate - time).TotalMilliseconds));

            //取得失敗 or 存在しない場合は空リストを返却
            if (settedTimeSpan is null) { return new List<PrgSpan>(); }

            //取得した加工区間に存在する最大最小の組合せ
            var startTime = settedTimeSpan.Min(a => a.BeginDate);
            // With no time given, the first group is used. Otherwise the chosen group is the
            // non-empty one whose first span begins closest to the time. The return is every span
            // in PrgSpans, of any program, lying wholly within that group's earliest begin and
            // latest end.
            var endTime = settedTimeSpan.Max(a => a.EndDate);

            //該当する組合せの加工プログラギスパンだけを返却する
            return PrgSpans.Where(span => span.BeginDate >= startTime && span.EndDate <= endTime).ToList();
        }

        /// <summary>
        /// 指定したブロックNoに対応するプログラムスパンを取得
        /// </summary>
        /// <param name="prgName">プログラム名称</param>
        /// <param name="blockNo">開始ブロックNo</param>
        public List<PrgSpan> GetPrgSpans(string prgName, int blockNo)
        {
            // Matches by exact program name and block number, with no grouping or time selection.
            return PrgSpans.Where(x => x.PrgName.Equals(prgName) && x.BlockNo.Equals(blockNo)).ToList();
        }

        /// <summary>
        /// X軸(秒)のデータリストを取得
        /// </summary>
        public List<double> GetSecondsFromDataCount(int dataCount)
        {
            // The offset from TrendBeginDate to BeginDate, in seconds, becomes the first X value.
            var beginDate = (TrendBeginDate.IsDefault() ? 0 : Math.Abs((BeginDate - TrendBeginDate).TotalSeconds));
            List<double> ret = new List<double>();

            double interval = GetIntervalFromDataCount(dataCount);
            for (int i = 0; i < dataCount; i++)
            {
                // Points are spaced by GetIntervalFromDataCount, whose numerator also includes the
                // offset. With a 2 s offset, a 10 s path and 4 points, the interval is 3 and the
                // values are 2, 5, 8 and 11.
                ret.Add(beginDate + (interval * i));
            }
            return ret;
        }

        public string GetSpindleName(int spindleIndex, ICutResult cutResult)
        {
            // Mc must be non-null here. The Mazak check uses this path's machine, while the lathe
            // check uses the passed result's machine.
            if (Mc.NcIsMazak)
            {
                //旋削系なら主軸・旋削C
                bool isLathe = cutResult.Mc.GetMtType().IsLathe();
                // When only one spindle load index is valid, the generic spindle label is returned
                // for any spindleIndex.
                if (cutResult.ValidMainAxisLoadIndex.Count == 1)
                {
                    //対象工作機械は主軸のヘッドが1個の場合。
                    return isLathe ? ResStr(5) : ResStr(6);

                }
                // Fixed resource labels exist for indices 0 to 3, and only when that index is
                // among the valid load indices. Any other index falls through to the numeric
                // label.
                if (cutResult.ValidMainAxisLoadIndex.Contains(spindleIndex))
                {
                    //対象工作機械は主軸のヘッドが複数の場合。
                    switch (spindleIndex)
                    {
                        case 0:
                            return ResStr(7);
                        case 1:
                            return isLathe ? ResStr(8) : ResStr(9);
                        case 2:
                            return isLathe ? ResStr(10) : ResStr(11);
                        case 3:
                            return ResStr(12);
                    }
                }
                // Falls back to the one-based number, so index 0 becomes "1".
                return (spindleIndex + 1).ToString();
            }

            //主軸ヘッドの指定、Mazak以外
            if (SpindleNames.ContainsKey(spindleIndex))
            {
                // For non-Mazak machines, a configured name is used when SpindleNames has the
                // index; otherwise the numeric label is used.
                return SpindleNames[spindleIndex];
            }

            return (spindleIndex + 1).ToString();
        }

        /// <summary>
        /// 負荷値統計・切削力統計を取得
        /// </summary>
        public Statics GetStatics(CutResultTrendInfo info)
        {
            // Returns null when the info has no trend type and for any type not listed. Load,
            // MainAxis and DataN1 all share the Load statistics, and CutForce maps to RawCutForce.
            return ObjectMixIn.Switch(info.TrendType)
                .Case(x => !x.HasValue, null as Statics)
                .Case(CutResultTrendType.Load, Load)
                .Case(CutResultTrendType.CutForce, RawCutForce)
                .Case(CutResultTrendType.CutTorque, CutTorqueStati)
                .Case(CutResultTrendType.MainAxis, Load)
                .Case(CutResultTrendType.DataN1, Load)
                .Default(null as Statics);
        }

        /// <summary>
        /// 指定した範囲の時系列データを取得する
        /// </summary>
        /// <returns></returns>
        public List<float> GetTrend(CutResultTrendType type, IDateTimeRange range)
        {
            //指定した範囲にはindex間隔ではない日時も含まれるため、時系列データ間隔でFor文を読むのではなぐ
            //間隔から求めた配列の開始格納場所と終了場所をGetTrend(type, beginIndex, endIndex);へ引き渡すものとする
            var beginIndex = Math.Ceiling(DateToTrendIndex(range.BeginDate)).ToInt();
            // Rounds inward, taking the ceiling at the begin and the floor at the end, so only
            // samples inside the range are returned. With 250 ms spacing, a range from 0.3 s to
            // 0.9 s gives 1.2 → 2 and 3.6 → 3, which is indices 2 to 3. This overload reads Trends
            // directly, so it always returns unconverted values.
            beginIndex = beginIndex.ToOver(0);
            var endIndex = Math.Floor(DateToTrendIndex(range.EndDate)).ToInt();
            endIndex = endIndex.ToUnder(Trends[type].LastIndex());
            var ret = new List<float>();

            // A range narrower than one interval inverts the two bounds. It is then turned into
            // the single sample at beginIndex, which may lie just after the range end.
            if (endIndex < beginIndex) { endIndex = beginIndex; }
            // Both ends must be valid indices. Otherwise, such as when the range starts after the
            // last sample, the result is empty.
            if (Trends.ContainsKey(type) && Trends[type].ContainsIndex(beginIndex) && Trends[type].ContainsIndex(endIndex))
            {
                ret = Trends[type].GetRangeByIndex(beginIndex, endIndex);
            }
            return ret;
        }

        public List<float> GetTrend(CutResultTrendInfo info, IDateTimeRange range)
        {
            var beginIndex = Math.Ceiling(DateToTrendIndex(range.BeginDate)).ToInt();
            beginIndex = beginIndex.ToOver(0);
            var endIndex = Math.Floor(DateToTrendIndex(range.EndDate)).ToInt();
            // Unlike the type overload, this resolves data through GetTrend(info). It therefore
            // follows the abnormal flag and DisplayTrends and also covers extra-axis and PMC
            // series.
            var datas = GetTrend(info);
            endIndex = endIndex.ToUnder(datas.LastIndex());

            var ret = new List<float>();
            if (endIndex < beginIndex) { endIndex = beginIndex; }

            if (datas.ContainsIndex(beginIndex) && datas.ContainsIndex(endIndex))
            {
                ret = datas.GetRangeByIndex(beginIndex, endIndex);
            }
            return ret;
        }

        /// <summary>
        /// 指定した時刻と一番近い時系列データを返す
        /// </summary>
        public float GetTrend(CutResultTrendType type, DateTime date, bool isAbnormalValue = false)
        {
            var index = DateToTrendIndex(date).Round(0).ToInt();
            // Rounds to the nearest sample and returns float.NaN, the given fallback, for an index
            // outside the selected list.
            return GetTrend(type, isAbnormalValue).ValueOrDefault(index, float.NaN);
        }

        /// <summary>
        /// 時系列データを取得
        /// </summary>
        public List<float> GetTrend(CutResultTrendInfo info)
        {
            // Checked in a fixed order: the trend type wins over an extra-axis index, which wins
            // over a PMC index. An info carrying none of them throws NotSupportedException.
            if (info.TrendType.HasValue)
            {
                return GetTrend(info.TrendType.Value, info.IsAbnormalValue);
            }
            if (info.AddAxisIndex.HasValue)
            {
                return AddAxisTrends[info.GetAddAxisIndex()];
            }
            if (info.PmcAddressIndex.HasValue)
            {
                return PmcAddressTrends[info.PmcAddressIndex.Value];
            }

            throw new NotSupportedException(ResStr(3));
        }

        public float GetTrend(CutResultTrendInfo info, DateTime date)
        {
            var index = DateToTrendIndex(date).Round(0).ToInt();
            var datas = GetTrend(info);
            // The index is clamped into the data first, so dates before or after the trend read
            // the first or last sample instead of NaN, unlike the type overload.
            index = index.ToBetween(0, datas.LastIndex());
            return datas.ValueOrDefault(index, float.NaN);
        }

        /// <summary>
        /// 時系列データを取得
        /// type：時系列データ種別
        /// isAbnormalValue：異常値帯であればTrue
        /// </summary>
        public List<float> GetTrend(CutResultTrendType type, bool isAbnormalValue = false)
        {
            // Abnormal requests always read AbnormalValueTrends. Otherwise DisplayTrends is used
            // once CreateDisplayTrends has filled it, and raw Trends before that.
            return (isAbnormalValue ? AbnormalValueTrends : DisplayTrends.IsNullOrEmpty() ? Trends : DisplayTrends).ValueOrDefault(type);
        }

        /// <summary>
        /// 時系列データが存在するかどうか
        /// </summary>
        public bool GetTrendExist(CutResultTrendType type, bool isAbnormalValue = false)
        {
            // True only when the selected list is present and holds at least one value.
            return GetTrend(type, isAbnormalValue).IsNullOrEmpty().Not();
        }

        public List<DateTime> GetTrendDates()
        {
            // These dates start at BeginDate, not TrendBeginDate, and step by TrendInterval.
            return (new DateTimeRange(BeginDate, EndDate)).GetDates(TrendInterval);
        }

        /// <summary>
        /// 時系列データの経過時間(min)のデータリストを取得
        /// </summary>
        /// <param name="type">取得する関数の種別</param>
        /// <param name="IsAbnormalValue">異常帯の時系列データかどうか</param>
        public List<double> GetTrendMinutes(CutResultTrendType type, bool IsAbnormalValue = false)
        {
            //TrendBeginDateが定義されている場合(起点日付を指定、合成じゃなく抽出等でTrendデータを作成した場合)
            //起点日付に対するPath開始日時の差分を考慮する
            double offset = (TrendBeginDate.IsDefault() ? 0 : Math.Abs((BeginDate - TrendBeginDate).TotalMinutes));
            List<double> ret = new List<double>();
            // A type missing from the selected dictionary gives an empty minute list instead of an
            // exception.
            int cnt = GetTrend(type, IsAbnormalValue)?.Count ?? 0;
            for (int i = 0; i < cnt; i++)
            {
                ret.Add(TrendIndexToSpan(i).TotalMinutes + offset);
            }
            return ret;
        }

        public List<double> GetTrendMinutes(CutResultTrendInfo info)
        {
            // Dispatches in the same priority order as GetTrend(info), so the minute axis and the
            // values for one info always come from the same series.
            if (info.TrendType.HasValue)
            {
                return GetTrendMinutes(info.TrendType.Value, info.IsAbnormalValue);
            }
            if (info.AddAxisIndex.HasValue)
            {
                return GetAddAxisTrendMinutes(info.GetAddAxisIndex());
            }
            if (info.PmcAddressIndex.HasValue)
            {
                return GetPmcAddressTrendMinutes(info.PmcAddressIndex.Value);
            }

            throw new NotSupportedException(nameof(info));
        }

        /// <summary>指定した時刻と一番近い時系列データを返す</summary>
        public string GetTrendStr(CutResultTrendType type, DateTime date)
        {
            var ret = GetTrend(type, date);
            // Returns an empty string instead of numeric text when IsValue rejects the nearest
            // sample.
            if (ret.IsValue().Not()) { return ""; }
            return ret.ToString();
        }

        public object GetTrendToObject(CutResultTrendType type, DateTime date, bool isAbnormalValue = false)
        {
            // The float is converted through text to a double, and NaN becomes null. Callers
            // receive a boxed double, not a float.
            var ret = GetTrend(type, date, isAbnormalValue).ToString().ToDbl();
            if (ret.IsNaN()) { return null; }
            return ret;
        }

        /// <summary>
        /// 各有効区間を全て含んだリストを取得
        /// この関数の使用目的の表データに無効値を入れないようにするのと
        /// 放電加工機のデータ描画用の関数として使用するデータリストは無効区間の際のデータを除かないと値が流れるので、
        /// 今年度の前半で実装完了してた放電加工機のために作った関数名称に該当した
        /// </summary>
        /// <param name="cutResult">取得対象の測定結果クラス</param>
        public static List<float> GetValidValues(CutResult cutResult, int selectedToolNo, Operations opes, CutResultTrendInfo info)
        {
            // Uses the PathResult at TargetPathNo, so the list follows DisplayTrends and the
            // abnormal flag through GetTrend(info).
            var pathResult = cutResult.PathResults[cutResult.TargetPathNo];
            var result = pathResult.GetTrend(info);
            ValidateIndexes(cutResult, selectedToolNo, opes, out var validindexes);
            // Valid indices past the end of the data are dropped. The output is compacted, so
            // positions no longer map to times. For example, valid indices [0, 2, 5] on a 4-sample
            // list give 2 values.
            result = (from x in validindexes
                      where x <= result.Count - 1
                      select result[x]).ToList();
            return result;
        }

        /// <summary>
        /// 各有効区間を全て含んだリストを取得
        /// この関数の使用目的の表データに無効値を入れないようにするのと
        /// 放電加工機のデータ描画用の関数として使用するデータリストは無効区間の際のデータを除かないと値が流れるので、
        /// 今年度の前半で実装完了してた放電加工機のために作った関数名称に該当した
        /// </summary>
        /// <param name="cutResult">取得対象の測定結果クラス</param>
        public static List<float> GetValidValues(CutResult cutResult, int selectedToolNo, Operations opes, CutResultTrendType trendType)
        {
            // Unlike the info overload, this reads raw Trends, never DisplayTrends or
            // AbnormalValueTrends.
            var result = cutResult.PathResults[cutResult.TargetPathNo].Trends[trendType];

            ValidateIndexes(cutResult, selectedToolNo, opes, out var validindexes);
            result = (from x in validindexes
                      where x <= result.Count - 1
                      select result[x]).ToList();

            return result;
        }

        /// <summary>
        /// 指定した時刻に遅れ割込みがかかったかどうか
        /// </summary>
        public bool IsDelay(DateTime date)
        {
            // True when the nearest DelayFlag sample nearly equals the Delay flag's numeric value.
            return GetTrend(CutResultTrendType.DelayFlag, date).NearlyEquals(DataGetFlag.Delay.ToFloat());
        }

        private static string ResStr(int no)
        {
            // Looks up a numbered string in the CutResult resource section.
            return KMLib.App.ResStr.Get(@"CutResult", no);
        }

        /// <summary>
        /// F状態の再生をする(計測データ　旧Feed)
        /// </summary>
        public void ReverseFeedTrend()
        {
            // The sources are copied first because the lists they come from are cleared and
            // refilled in place below.
            List<float> backUpF = new List<float>(Trends[CutResultTrendType.Feed]);
            List<float> backUpFO = new List<float>(Trends[CutResultTrendType.FeedOverride]);
            List<float> backUpFO3 = new List<float>(Trends[CutResultTrendType.FeedOverride3]);
            // When OldFeedIsPerMin is true, old Feed values move into FeedOverride and new Feed
            // becomes Feed × FeedOverride3. A Feed of 100 with FeedOverride3 of 1.5 gives 150, and
            // either value ≤ 0 gives 0.
            if (OldFeedIsPerMin)
            {
                Trends[CutResultTrendType.FeedOverride].Clear();
                Trends[CutResultTrendType.FeedOverride].AddRange(backUpF);
                Trends[CutResultTrendType.Feed].Clear();
                // FeedOverride3 is resized to Feed's length with its last value as the fill, and
                // Last() needs it to be non-empty.
                backUpFO3.Resize(backUpF.Count, backUpFO3.Last());
                for (int i = 0; i < backUpF.Count; i++)
                {
                    var val = (backUpF[i] <= 0 || backUpFO3[i] <= 0 ? 0 : backUpF[i] * backUpFO3[i].ToDbl());
                    Trends[CutResultTrendType.Feed].Add(val.ToFloat());
                }
                return;
            }
            // Otherwise old FeedOverride moves into Feed and new FeedOverride becomes FeedOverride
            // ÷ FeedOverride3. For example, 150 ÷ 1.5 gives 100, and either value ≤ 0 gives 0,
            // which also avoids dividing by zero.
            Trends[CutResultTrendType.Feed].Clear();
            Trends[CutResultTrendType.Feed].AddRange(backUpFO);
            Trends[CutResultTrendType.FeedOverride].Clear();
            backUpFO3.Resize(backUpFO.Count, backUpFO3.Last());
            for (int i = 0; i < backUpFO.Count; i++)
            {
                var val = (backUpFO[i] <= 0 || backUpFO3[i] <= 0 ? 0 : backUpFO[i] / backUpFO3[i].ToDbl());
                Trends[CutResultTrendType.FeedOverride].Add(val.ToFloat());
            }
        }

        /// <summary>
        /// インデックスから年月日時分秒に変更する
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public DateTime TrendIndexToDate(int index)
        {
            // Inverse of DateToTrendIndex, using the same origin rule. With 250 ms spacing, index
            // 8 lies 2 s after the origin.
            var beginDate = (TrendBeginDate.IsDefault() ? BeginDate : TrendBeginDate);
            return beginDate + TrendIndexToSpan(index);
        }

        /// <summary>
        /// インデックスから時間経過に変更する
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public TimeSpan TrendIndexToSpan(int index)
        {
            return TimeSpan.FromMilliseconds(index * TrendInterval);
        }

        /// <summary>
        /// トレンドのインデックスから該当する工具番号
        /// </summary>
        public int TrendIndexToToolNo(int index)
        {
            // Returns Tool.InvalidNo when no tool span is found for the sample's time.
            var date = TrendIndexToDate(index);
            var ToolSpan = ToolSpans.Find(date);
            if (ToolSpan == null) { return Tool.InvalidNo; }
            else { return ToolSpan.ToolNo; }
        }

        /// <summary>
        /// 各有効区間を全て含んだリストを取得
        /// この関数の使用目的の表データに無効値を入れないようにするのと
        /// 放電加工機のデータ描画用の関数として使用するデータリストは無効区間の際のデータを除かないと値が流れるので、
        /// 今年度の前半で実装完了してた放電加工機のために作った関数名称に該当した
        /// </summary>
        /// <param name="cutResult">取得対象の測定結果クラス</param>
        private static List<DateTime> ValidateIndexes(CutResult cutResult, int selectedToolNo, Operations opes, out List<int> validindexes)
        {
            //従来のTrendの返し方は、Index間隔をBeginDateからEndDateに対して加算し、返すだけのため、
            //GetDates(TrendInterval)で作った日時リストと要素数が一緒になるようにしている。
            //この要素数でループを回し有効なデータの時刻リストを基にオペレーションの状態をチェックする
            var dates = cutResult.GetDates(cutResult.TrendInterval);
            // operationList holds one operation type per date, so its indices line up with trend
            // sample indices.
            var operationList = opes.GetOperationTypes(dates, cutResult.TargetPathNo);

            //この時点で、各オペレーション単位ではなく、parseコマンドGとM単位で時間を保持しているので
            //Gと違うM系のコマンドの場合も削られる。
            //例：M6やM8などの区間（機械の動作を賄うため）

            //以下でオペレーション状態が準備中ではないIndexのみをリストに取り出すようにしている
            //有効index取得結果のリスト
            validindexes = (from x in operationList.Indexes()
                            where operationList[x].Equals(OperationType.Invalid).Not() && operationList[x].IsPrgExec(true)
                            select x).ToList();

            // The tool filter narrows the already valid indices. For example, valid [0, 1, 2, 5]
            // with tools [3, 3, 7, 3] at those positions and tool 3 selected gives [0, 1, 5].
            // GetToolNos returns one entry per date, so ts[item] is always in range.
            if (selectedToolNo != Tool.InvalidNo)
            {
                //ツール取得
                var ts = cutResult.PathResults[cutResult.TargetPathNo].GetToolNos(dates);

                List<int> tmpList = new List<int>();

                //リストの指定工具のみないのデータに更新する
                foreach (var item in validindexes)
                {
                    if (ts[item] == selectedToolNo)
                    {
                        tmpList.Add(item);
                    }
                }

                validindexes = tmpList;
            }

            // The date list is returned alongside the out parameter. GetValidValues uses only the
            // indices.
            return dates;
        }

        public void CreateDisplayTrends(LengthUnitType type)
        {
            if (type.IsInch().Not())
            {
                // For non-inch units the display dictionary wraps Trends and shares its lists, so
                // later in-place changes such as ReverseFeedTrend show up without calling this
                // again.
                DisplayTrends = new ReadOnlyDictionary<CutResultTrendType, List<float>>(Trends);
                return;
            }
            // For inch units every list is copied, so this must be called again after Trends
            // changes. Types that need no conversion are copied as they are.
            Dictionary<CutResultTrendType, List<float>> trends = new Dictionary<CutResultTrendType, List<float>>();
            foreach (CutResultTrendType item in Trends.Keys.ToList())
            {
                if (item.IsInchConvertValue().Not())
                {
                    trends.Add(item, new List<float>(Trends[item]));
                    continue;
                }

                System.Func<LengthUnitType, double, double> convFunc;
                // Length values convert from mm to inch and the others from metres to yards. Both
                // functions also receive the target unit type.
                if (item.IsMmToInchValue())
                {
                    convFunc = AnyClass.MmToInch;
                }
                else
                {
                    convFunc = AnyClass.MeterToYard;
                }

                trends.Add(item, new List<float>(Trends[item].Select(x => convFunc.Invoke(type, x).ToFloat()).ToList()));
            }
            DisplayTrends = new ReadOnlyDictionary<CutResultTrendType, List<float>>(trends);
        }

        public void SetProgramEvaluationResult(ProgramEvaluationResult result)
        {
            ProgramEvaluationResultStr = result.ToConfigString();
        }

        public ProgramEvaluationResult GetProgramEvaluationResult()
        {
            // Parses a new object on each call, so changes to the returned object are kept only
            // after SetProgramEvaluationResult is called.
            ProgramEvaluationResult result = new ProgramEvaluationResult();
            result.FromConfigString(ProgramEvaluationResultStr);
            return result;
        }

        public List<Nameable<Point3DF>> GetWorkOffsets(Operations opes)
        {
            List<Nameable<Point3DF>> result = new List<Nameable<Point3DF>>();
            // Candidate work-coordinate codes, compared as text against the current G-code values.
            List<string> targetGs = Ralvero.Common.Data.List.New("54", "55", "56", "57", "58", "59");

            // Each code is reported once, at the first sampled cutting moment where it is active.
            HashSet<string> passedGs = new HashSet<string>();

            // Samples the path's trend dates thinned by Interval(5) rather than every date.
            foreach (var dt in GetTrendDates().Interval(5))
            {
                // Non-cutting moments are skipped, even when a work-coordinate code is active
                // there.
                if (opes.GetOperation(dt, PathNo).Type != OperationType.Cut) { continue; }

                // Takes the first value in the current G-code list at that date that is one of the
                // candidates, or null if there is none.
                string currentG = GetListTrend(CutResultTrendType.CurrentGCode, dt).Select(x => x.ToString()).FirstOrDefault(x => targetGs.Contains(x));
                if (!currentG.IsNullOrEmpty() && !passedGs.Contains(currentG))
                {
                    passedGs.Add(currentG);
                    Point3DF p = default;
                    // Each axis offset is the Xo/Yo/Zo value minus the X/Y/Z value at the same
                    // moment. For example, Xo 150 and X 30 give 120.
                    p.X = GetTrend(CutResultTrendType.Xo, dt) - GetTrend(CutResultTrendType.X, dt);
                    p.Y = GetTrend(CutResultTrendType.Yo, dt) - GetTrend(CutResultTrendType.Y, dt);
                    p.Z = GetTrend(CutResultTrendType.Zo, dt) - GetTrend(CutResultTrendType.Z, dt);
                    result.Add(new Nameable<Point3DF>("G" + currentG, p));
                }
            }

            return result;
        }

        internal void SetTrendStrs(List<TrendStrDb> records)
        {
            // Records are grouped by string trend type, and each group goes to its matching
            // holder. Groups whose type has no holder are ignored.
            foreach (var (key, recs) in records.GroupBy(x => x.Type))
            {
                PathResultTrendStr target = TrendStrs.ValueOrDefault(key);
                target?.Set(recs);
            }
        }

        public string GetTrendStr(CutResultTrendStrType type, DateTime date)
        {
            // Rounds to the nearest index and returns an empty string when the type is unknown or
            // the holder returns null.
            var index = DateToTrendIndex(date).Round(0).ToInt();
            var target = TrendStrs.ValueOrDefault(type);
            return target?.GetStr(index) ?? "";
        }
    }
}
