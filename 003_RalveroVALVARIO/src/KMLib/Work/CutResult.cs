/*
 * Holds the analysis result of one cutting run on a machine: its time range, main program, program
 * codes, tools, and one PathResult per path number in PathResults. Setting LoadResult, BeginDate,
 * EndDate or MainPrgName stores the value and pushes it into every PathResult already in the
 * dictionary. Paths added afterwards keep their own values until one of these is set again.
 * GetOperations pulls operation data from a clone of LoadResult limited to BeginDate..EndDate and
 * caches it. GetWorkOffsets and the target-path accessors build on TargetPathNo, and Create fills
 * a new instance from stored files through CutResultFileReader.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.CutResults;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Km3D;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.Enums;
using GalleVio.LoadViews;

#endregion

namespace Ralvero.VALVARIO.KMLib.Work {
/// <summary>
/// Shown through CommentPropertyConverter; the BeginDate and EndDate required by IDateTimeRange are
/// the properties further down that also fan out to each path.
/// </summary>
[TypeConverter(typeof(CommentPropertyConverter))]
public class CutResult : ICutResult, IDateTimeRange {
  #region Fields

  private DateTime _beginDate;

  private DateTime _endDate;

  private LoadResult _loadResult;

  private string _mainPrgName;

  #endregion Fields

  #region Properties

  /// <summary>
  /// Backing store for MachineMajorType; set it through the public property so that both program
  /// infos get validated.
  /// </summary>
  private MachineMajorType _MachineMajorType { get; set; }

  //再計算時の一回転送り量を古い計算に併せる
  public bool EnabledOldFeedIsPerMin { get; set; }

  //スペクトルの配列
  public CutFftValues FftValues { get; set; }

  /// <summary>
  /// Cache for GetOperations; null means operations have not been fetched yet.
  /// </summary>
  private Operations GetOpes { get; set; }

  public Dictionary<int, double> LastMacroValues { get; set; }

  //現在の主プログラム情報
  public McPrgInfo MainPgInfo { get; set; }

  //現在加工中プログラム情報
  public McPrgInfo MainPrgInfoInProcess { get; set; }

  //現在加工中プログラム
  public string MainPrgNoInProcess { get; set; }

  /// <summary>
  /// Per-trend display names that TrendName prefers over the default names in TrendNames.
  /// </summary>
  public Dictionary<CutResultTrendType, string> MeasDevChNames { get; set; }

  //パスの最大数
  public int PathCount { get; set; }

  public List<ProcessEndMacroInfo> ProcessEndMacroSet {
    get;
    set;
  } = new List<ProcessEndMacroInfo>();

  //パスの最大数が可変のとき
  public bool PathCountValid { get; set; }

  //パスでグループ化されたの解析した結果の連想配列
  public Dictionary<int, PathResult> PathResults { get; set; }

  //プログラムコードのコレクション
  public McPrgCodes PrgCodes { get; }

  //切削プロセスID、データベースからはとれない
  public List<int> DataAttributeIds { get; set; } = new List<int> {0};

  public double TotalChipDischargeEstValue { get; set; } = -1.0;

  //対象パス
  public int TargetPathNo { get; set; }

  //使用工具
  public Tools Tools { get; set; }

  //切削トルクソース
  public CutTorqueSrc TorqueSource { get; set; }
  
  /// <summary>
  /// Starts as an empty instance, and only this class can replace it.
  /// </summary>
  public EstWorkSizeInfo EstWorkSizeInfo { get; private set; } = new EstWorkSizeInfo();

  public double ImpPotential { get; set; }

  public double ChatterVibrationPotential { get; set; }
  
  public CutResultTrendTypeNameSet TrendNames { get; } =
    new CutResultTrendTypeNameSet();
  
  public List<string> WorkIds { get; set; } =
    new List<string>();
  
  public List<string> PersonIds { get; set; } =
    new List<string>();
  
  public int MainAxisOverrideChangeCount { get; set; }
  
  public double CalcCutMarginEstValue { get; set; }

  public double CalcChipDischargeEstValue { get; set; }

  public string ProcessId { get; set; } = "";

  public string StandardCondCreateCompany { get; set; }

  public DateTimeOffset StandardCondUpdateDate { get; set; }

  public bool IsInchInput { get; set; }
  
  public bool XPtIsRadius { get; set; }
  
  public HighSamplingMeasInfos HighSamplingMeasInfos { get; set; } =
    new HighSamplingMeasInfos();

  public double SumMcAirCutTime { get; set; }

  public List<int> ValidMainAxisLoadIndex { get; set; } =
    new List<int> { 0 };

  public bool ToolIsH => Tools?.ToolIsH ?? false;

  #endregion Properties

  #region Constructors
  //--------------定型メソッド--------------

  public CutResult() {
    // PathResults must exist before BeginDate, EndDate and MainPrgName are set below, because
    // their setters loop over it; here it is still empty, so those loops do nothing.
    PathResults = new Dictionary<int, PathResult>();
    BeginDate = new DateTime();
    EndDate = new DateTime();
    MainPrgName = McPrgCode.InvalidPrgName;
    PrgCodes = new McPrgCodes();
    TorqueSource = CutTorqueSrc.None;
    MainPgInfo = new McPrgInfo();
    MainPrgNoInProcess = McPrgCode.InvalidPrgName;
    MainPrgInfoInProcess = new McPrgInfo();

    EnabledOldFeedIsPerMin = false;
    PathCountValid = false;

    // A single path is assumed until PathCount is set.
    PathCount = 1;
    _loadResult = null;
    GetOpes = null;
    TargetPathNo = 0;

    LastMacroValues = new Dictionary<int, double>();
    MeasDevChNames = new Dictionary<CutResultTrendType, string>();
  }

  //コンストラクタ
  public CutResult(LoadResult loadResult)
    : this() {
    LoadResult = loadResult;
  }

  public CutResult(MachineInfo mc)
    : this(new LoadResult(), mc) {
  }

  public CutResult(LoadResult loadResult, MachineInfo mc)
    : this() {
    LoadResult = loadResult;
    // The machine is applied with CopyFrom onto the TargetMc already in the load result's config,
    // whereas Create assigns its machine directly.
    LoadResult.Config.TargetMc.CopyFrom(mc);
  }

  #endregion Constructors

  #region Methods

  //--------------インデクサ--------------

  public SortedDictionary<string, McPrgCode> FindCodes(
    IEnumerable<PrgSpan> spans, int pathNo) {
    //使われるプログラムのリスト。
    var pgs = spans.Select(x => x.PrgName)
      .ToList()
      .RemoveOverlap();

    // Keys come out sorted by program name, and each is looked up in the codes of the given path.
    // The names are first passed through RemoveOverlap, and SortedDictionary.Add throws on a
    // repeated key.
    var result = new SortedDictionary<string, McPrgCode>();

    foreach (var pg in pgs) {
      result.Add(pg, PrgCodes[pathNo][pg]);
    }

    return result;
  }

  public PathResult FirstPath =>
    PathResults.Values.FirstOrDefault();

  //--------------プロパティ--------------

  public LoadStatics GetLoadStatics(int pathIndex) {
    // pathIndex must be a key of PathResults or the indexer throws KeyNotFoundException. The cut
    // begin date is the run's BeginDate and no tool is set, so the statistic covers the whole run.
    var result = new LoadStatics {
      Type = MachineMajorType.RealWorkOperationType(),
      BeginDate = BeginDate,
      MainPrgName = MainPrgName,
      CutBeginDate = BeginDate,
      ToolNo = Tool.InvalidNo,
      Value = {
        Max = PathResults[pathIndex].Load.Max,
        Ave = PathResults[pathIndex].Load.Ave
      }
    };
    return result;
  }

  public Operations GetOperations() {
    // Later calls return this cached object even if BeginDate or EndDate changed after the first
    // call.
    if (GetOpes != null) {
      return GetOpes;
    }

    //加工開始・終了時刻とデータベース情報から、
    //動作データを取得する。

    //パス番号は負荷データで持つものに置き換えられる。
    var loadResult = LoadResult.Clone2();
    // Working on a clone leaves LoadResult's own config untouched while the date range and graph
    // type are narrowed to this run's operations.
    loadResult.Config.BeginDate = BeginDate;
    loadResult.Config.EndDate = EndDate;
    loadResult.Config.GraphType = LoadGraphType.Ope;

    var opes = loadResult.GetOperations();

    GetOpes = opes;

    return opes;
  }

  public bool IsNull => false;

  public Parts3DEntitySource Parts3DEntitySource { get; set; }

  public LoadResult LoadResult {
    get => _loadResult;
    set {
      _loadResult = value;
      foreach (var i in PathResults.Keys.ToList()) {
        PathResults[i].LoadResult = value;
      }
    }
  }

  /// <summary>
  /// Setting the type also validates MainPgInfo and MainPrgInfoInProcess against it, so both must
  /// be non-null, which the constructor ensures.
  /// </summary>
  public MachineMajorType MachineMajorType {
    get => _MachineMajorType;
    set {
      _MachineMajorType = value;
      MainPgInfo.Validate(MachineMajorType);
      MainPrgInfoInProcess.Validate(MachineMajorType);
    }
  }

  //主プログラム
  public string MainPrgName {
    get => _mainPrgName;
    set {
      _mainPrgName = value;
      foreach (var kvp in PathResults) {
        kvp.Value.MainPrgName = value;
      }
    }
  }

  public string MainPrgNoStr => MainPrgName;

  //加工パワーモニタ機器番号
  public MachineInfo Mc
    => LoadResult?.Config?.TargetMc;

  public List<string> PrgNames(int pathNo,
    bool withoutEmptyName = false) {
    // If the path's codes or their Items are null, an empty list is returned instead of null.
    var names = PrgCodes[pathNo]?.Items?.Keys?.ToList() ??
      new List<string>();

    // With withoutEmptyName, each name is trimmed by DeleteNullBack and names that end up empty
    // are dropped; the trimmed names are what is returned.
    if (withoutEmptyName && names.Count > 0) {
      var result = new List<string>();
      foreach (var name in names) {
        var item = name.DeleteNullBack();
        if (!item.IsNullOrEmpty()) {
          result.Add(item);
        }
      }

      return result;
    }

    return names;
  }

  public List<string> PrgNames()
    => PrgNames(TargetPathNo);

  public string ProcessStr {
    get {
      // Falls back to the main program name when the program info has no process string.
      var result = MainPgInfo.ProcessStr;

      if (result.IsNullOrEmpty()) {
        result = MainPrgName;
      }

      return result;
    }
  }

  //対象パスの解析された値
  public PathResult TargetPathResult
    => PathResults.ContainsKey(TargetPathNo) ?
      PathResults[TargetPathNo] : null;

  //対象パスのプログラムコード連想配列
  public PathPrgCodes TargetPathPrgCodes => PrgCodes[TargetPathNo];

  //トレンドの間隔
  public int TrendInterval
    => PathResults.Values.MinOrDefault(x => x.TrendInterval);

  public System.DateTime BeginDate {
    get => _beginDate;
    set {
      _beginDate = value;
      foreach (var kvp in PathResults) {
        kvp.Value.BeginDate = value;
      }
    }
  }

  public System.DateTime EndDate {
    get => _endDate;
    set {
      _endDate = value;
      foreach (var kvp in PathResults) {
        kvp.Value.EndDate = value;
      }
    }
  }

  public double CurrentAirCutTime { get; set; }

  public bool FftCsvEnabled { get; set; }

  public int FftRangeMin { get; set; }

  public int FftRangeMax { get; set; }

  public string TrendName(CutResultTrendType type) {
    // A name registered for a measuring device channel wins; otherwise the default name for the
    // type is taken with no torque source.
    if (MeasDevChNames.ContainsKey(type)) {
      return MeasDevChNames[type];
    }

    return TrendNames.Get(type, CutTorqueSrc.None);
  }

  public string TrendNameWithUnit(CutResultTrendType type) {
    return TrendName(type) + type.Unit(true);
  }

  public string TrendNameWithUnit(CutResultTrendType type, LengthUnitType unitType) {
    return TrendName(type) + type.Unit(true, unitType);
  }

  //----メソッド----

  public void CheckPrgNonShare() {
    // With no codes there is nothing to check; when the codes are flagged as not shared, the first
    // CutResult2 resource string is passed to App.ThrowException.
    if (PrgCodes == null) {
      return;
    }
    if (PrgCodes.PrgNotShare) {
      App.ThrowException(ResStr(1));
    }
  }

  public int OverrideCount { get; set; }

  public double ChipFragmentPotentialTime { get; set; }

  //刃数で割った一回転送り量
  public static double CalcFeedPerRev(float feedPerMin,
    float axisRpm, int cutterCount) {
    // Feed per minute divided by spindle speed gives feed per revolution, and dividing that by the
    // cutter count gives feed per tooth: 1000 / 2000 / 4 = 0.125. The first division is done in
    // float, so a zero speed or cutter count yields infinity or NaN instead of throwing.
    return feedPerMin / axisRpm / cutterCount.ToDbl();
  }

  //その時点から切削結果を生成する。
  public static CutResult Create(DateTime cutBeginDate,
    MachineInfo info, LoadResultConfig loadResultConfig) {
    //読み込んだ結果をいれる。
    var loadResult = new LoadResult();
    // The caller's config values are copied into a fresh LoadResult, which then receives the
    // target machine.
    loadResult.Config.CopyFrom(loadResultConfig);

    //読み込み対象機器を代入。
    loadResult.Config.TargetMc =
      info;
    
    var result = new CutResult(loadResult);
    // The reader is opened for the cut begin date and disposed once ReadAll has filled result for
    // the machine. A false return is passed to App.ThrowException.
    using (var crf = new CutResultFileReader(cutBeginDate)) {
      if (!crf.ReadAll(result, info.McId, false)) {
        App.ThrowException();
      }
    }

    return result;
  }

  //TrendIntervalから算出される解析・トレンド日時の配列を返す
  public List<DateTime> GetTrendDates()
    => this.GetDates(TrendInterval);

  public void CreateDisplayTrends(LengthUnitType type) {
    foreach (var kvp in PathResults) {
      kvp.Value.CreateDisplayTrends(type);
    }
  }

  public List<Nameable<Point3DF>> GetWorkOffsets()
    => TargetPathResult.GetWorkOffsets(GetOperations());

  /// <summary>
  /// Uses the process name from the main program info and falls back to ProcessId when that name is
  /// null or empty.
  /// </summary>
  public string ProcessNameOrId => 
    (!MainPgInfo.ProcessName.IsNullOrEmpty() ? 
      MainPgInfo.ProcessName : 
      ProcessId);

  /// <summary>
  /// Looks up numbered strings in the CutResult2 resource group.
  /// </summary>
  private static string ResStr(int no) {
    return App.ResStr.Get("CutResult2", no);
  }

  #endregion Methods
}
}
