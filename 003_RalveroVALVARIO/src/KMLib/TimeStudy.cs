/*
 * Keeps per-tool time totals for a machining path. TimeStudyDictionary maps each tool number to a
 * TimeStudy, which holds cut and non-cut minutes. The dictionary is built either from a path in a
 * cut result or by reading a file through TimeStudyFile. TimeStudyRow holds averaged trend values
 * for the trend types in TimeStudyFile.WriteTrendList.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio.Enums;
using GalleVio.Robot;
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common;

namespace Ralvero.VALVARIO.KMLib
{
  public class TimeStudyRow
  {
    public TimeStudyRow()
    {
      // Every trend type in TimeStudyFile.WriteTrendList starts at 0.0, so later lookups by those
      // keys need no existence check.
      AvgTrendValues = new Dictionary<Enums.CutResultTrendType, double>();
      AvgTrendValues.Initialize(TimeStudyFile.WriteTrendList, x => 0.0);
      FeedValue = 0.0;
    }
    public Dictionary<Enums.CutResultTrendType, double> AvgTrendValues { get; set; }
    public double FeedValue { get; set; }
    public List<GalleVio.KaizenApps.PauseReasons> PauseReasonsList { get; set; }
    public double StopSpan { get; set; }
    public int SubCount { get; set; }
    public ToolSpan Tool { get; set; }
    public WriteType Type { get; set; }
  }
}
namespace Ralvero.VALVARIO.KMLib
{
  public class TimeStudyDictionary : Dictionary<int, TimeStudy>
  {
    public TimeStudyDictionary() : base()
    {
    }
    public TimeStudyDictionary(ICutResult res, int pathNo)
    {
      foreach (var tool in res.PathResults[pathNo].ToolSpans)
      {
        var toolNo = tool.ToolNo;
        TimeStudyFile.GetAvgList(tool, res, res.GetOperations(), pathNo);
        var cutSpan = new TimeSpan(tool.CutSpan.Ticks);
        var trendInterval = res.PathResults[pathNo].TrendInterval;
        // The trend interval is read as milliseconds. The last SubCount intervals of the cut span
        // are moved from cut to non-cut time. For example, SubCount 5 and an interval of 1000 ms
        // take 5 s (about 0.083 min) off the cut time.
        var cutSpanStart = cutSpan - new TimeSpan(0, 0, 0, 0, TimeStudyFile.SubCount * trendInterval);
        var cutTime = Math.Max(cutSpanStart.TotalMinutes, 0);
        var cutSpanEnd = cutSpan.TotalMinutes;
        var cutSpanEndMax = new TimeSpan(0, 0, 0, 0, TimeStudyFile.SubCount * trendInterval).TotalMinutes;
        // Cut time is clamped at 0 and the moved share at the whole span, so the two always add up
        // to the cut span. A 3 s span gives 0 cut and 0.05 min non-cut.
        var notCutTime = Math.Min(cutSpanEnd, cutSpanEndMax);

        // Several spans with the same tool number add into one entry.
        if (ContainsKey(toolNo).Not()) { Add(toolNo, new TimeStudy()); }
        this[toolNo].Times[TimeAggregateType.Cut] += cutTime;
        this[toolNo].Times[TimeAggregateType.NotCut] += tool.NoCutSpan.TotalMinutes + notCutTime;
      }
    }
    public TimeStudyDictionary(string filePath)
    {
      // TimeStudyFile.Read fills this instance. A false return becomes an exception carrying
      // resource string 10.
      if (TimeStudyFile.Read(filePath, this).Not()) { App.ThrowException(ResStr(10)); }
    }
    private static string ResStr(int no)
    {
      return App.ResStr.Get(nameof(TimeStudyFile), no);
    }
    /// <summary>
    /// 合計時間 降順で並べ替えたデータ記憶クラス インスタンスを取得する
    /// </summary>
    public KeyValueList<int, TimeStudy> SortedList()
    {
      var ret = new KeyValueList<int, TimeStudy>(this);
      // The comparison is reversed, so the largest SumTime comes first.
      ret.Sort((x, y) => y.Value.SumTime.CompareTo(x.Value.SumTime));
      return ret;
    }
  }
}
namespace Ralvero.VALVARIO.KMLib
{
  public class TimeStudy
  {
    public TimeStudy()
    {
      Times = new Dictionary<TimeAggregateType, double>
      {
        { TimeAggregateType.Cut, 0.0 },
        { TimeAggregateType.NotCut, 0.0 }
      };
    }
    /// <summary> 工具番号の時間集計データ列挙 </summary>
    public Dictionary<TimeAggregateType, double> Times { get; set; }
    /// <summary> カットとノーカットの合計時間(分) </summary>
    public double SumTime
    {
      get { return Times[TimeAggregateType.Cut] + Times[TimeAggregateType.NotCut]; }
    }
  }
}
