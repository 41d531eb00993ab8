/*
 * Identifies one trend of cut results and saves it through IniFlow. Key builds one string from
 * whichever identifier comes first in the order TrendType, AddAxisIndex, PmcAddressIndex,
 * HighSamplingIndex, and equality and hashing rest on Key alone.
 */
using System;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;

namespace Ralvero.VALVARIO.KMLib.Work {
  /// <summary>
  /// 加工結果のトレンド1本を指す情報。トレンド種別、付加軸番号、PMCアドレス番号、高速サンプリングの軸番号の
  /// いずれか1つで指す。Name と Unit は表示用で、同一性(Equals, Key)には含めない。
  /// </summary>
  public class CutResultTrendInfo : ConfigBase, IEquatable<CutResultTrendInfo> {
    public CutResultTrendInfo() { }
    public CutResultTrendInfo(CutResultTrendType trendType) { TrendType = trendType; }

    /// <summary>
    /// Key checks these four in this order, so if more than one is set only the first one counts.
    /// </summary>
    public CutResultTrendType? TrendType { get; set; }
    public int? AddAxisIndex { get; set; }
    public int? PmcAddressIndex { get; set; }
    public int? HighSamplingIndex { get; set; }
    /// <summary> 高速サンプリングの電流平滑化後の値か </summary>
    public bool IsHighSampNoiseFilter { get; set; }
    /// <summary> 異常値のトレンドか </summary>
    public bool IsAbnormalValue { get; set; }
    public string Name { get; set; } = "";
    public string Unit { get; set; } = "";

    public bool IsHighSamplingData => HighSamplingIndex.HasValue;

    /// <summary>
    /// Requires AddAxisIndex to be set; on null, Nullable.Value throws InvalidOperationException.
    /// </summary>
    public int GetAddAxisIndex() => AddAxisIndex.Value;

    /// <summary> 設定の保存などに使う識別文字列 </summary>
    public string Key {
      get {
        // The enum is written by its name; for example a trend type with IsAbnormalValue set gives
        // the name plus "_Abnormal".
        if (TrendType.HasValue) { return TrendType.Value + (IsAbnormalValue ? "_Abnormal" : ""); }
        if (AddAxisIndex.HasValue) { return "AddAxis_" + AddAxisIndex.Value; }
        if (PmcAddressIndex.HasValue) { return "PmcAddress_" + PmcAddressIndex.Value; }
        // For example, axis 2 with the noise filter gives "HighSampling_2_Noise";
        // IsHighSampNoiseFilter matters only here and IsAbnormalValue only in the TrendType case.
        if (HighSamplingIndex.HasValue) { return "HighSampling_" + HighSamplingIndex.Value + (IsHighSampNoiseFilter ? "_Noise" : ""); }
        // With no identifier set, Key is empty and all such instances are equal to each other.
        return "";
      }
    }

    public static CutResultTrendInfo CreateForHighSampling(string name, int axisIndex, bool noiseFiltered = false)
      => new CutResultTrendInfo { Name = name, HighSamplingIndex = axisIndex, IsHighSampNoiseFilter = noiseFiltered };

    /// <summary>
    /// A new IniFlow bound to this instance is built on each access; ReadInner and WriteInner each
    /// use their own.
    /// </summary>
    private IniFlow<CutResultTrendInfo> Flow => new IniFlow<CutResultTrendInfo>(this) {
      { x => x.TrendType, null },
      { x => x.AddAxisIndex, null },
      { x => x.PmcAddressIndex, null },
      { x => x.HighSamplingIndex, null },
      { x => x.IsHighSampNoiseFilter, false },
      { x => x.IsAbnormalValue, false },
      { x => x.Name, "" },
      { x => x.Unit, "" },
    };

    protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

    protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);

    public bool Equals(CutResultTrendInfo other) => other != null && Key == other.Key;
    public override bool Equals(object obj) => Equals(obj as CutResultTrendInfo);
    /// <summary>
    /// Hashing Key keeps GetHashCode consistent with Equals.
    /// </summary>
    public override int GetHashCode() => Key.GetHashCode();
    public override string ToString() => Name;
  }
}
