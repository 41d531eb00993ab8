/*
 * Models one machining run on a machine tool as the list of its steps in execution order, where
 * each step is either a machining step or a pause (stop) step. SelectCurrentModelInfo matches a
 * live machine state (stop count, tool change count, tool number and main program block) to one
 * step. MakeMainRelativeList ranks that tool's steps by distance from the current block, and one
 * of the two Search methods picks the best-ranked step. The remaining methods take that step and
 * walk the ordered Items list to report the surrounding runs of machining and pause steps. They
 * return the next stop, the next machining run, or the summed target times of those runs.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Media3D;
using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio.AutomaticProductionLoads;
using GalleVio.Mobile;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.OperationForecasts
{
  /// <summary>
  /// McProcessModel
  /// </summary>
  public class McProcessModel : IEnumerable<McProcessModelInfo>, IProcessInfo
  {
    /// <summary>
    /// Rank key for a step whose main-program position is unknown. SearchProcessModelInfo replaces
    /// it with an index distance, while SearchPauseModelInfo adds it to one.
    /// </summary>
    private const int UnknownMainRelativeKey = 9999;
    /// <summary>
    /// Start date used when the model is built from no infos.
    /// </summary>
    private static readonly DateTimeOffset DbDefault = new DateTimeOffset(2000, 1, 1, 0, 0, 0, TimeSpan.Zero);

    /// <summary>
    /// ProcessGuid
    /// </summary>
    public string ProcessGuid { get; }

    /// <summary>
    /// 工作機械
    /// </summary>
    public string McId { get; }

    /// <summary>
    /// 製品番号
    /// </summary>
    public string PartsNum { get; }

    /// <summary>
    /// 加工方法
    /// </summary>
    public string ProcessName { get; }

    /// <summary>
    /// メインプログラム番号
    /// </summary>
    public string MainPrgNo { get; }

    /// <summary>
    /// 加工開始日時
    /// </summary>
    public DateTimeOffset ProcessStartDate { get; set; }

    /// <summary>
    /// 明細
    /// </summary>
    public List<McProcessModelInfo> Items { get; }

    /// <summary>
    /// 加工時間。
    /// </summary>
    public double Duration
      => Items.Sum(x => x.GetTargetTime());

    /// <summary>
    /// メインプログラム番号
    /// </summary>
    public string MainProgramName => MainPrgNo;

    /// <summary>
    /// McProcessModel
    /// </summary>
    public McProcessModel()
      : this(null) { }

    /// <summary>
    /// McProcessModel
    /// </summary>
    /// <param name="infos"></param>
    public McProcessModel(IList<McProcessModelInfo> infos)
    {
      // Header fields come from the first info in the order given, before sorting, so they may not
      // belong to the lowest ExecOrder step. With null or empty input each field falls back to an
      // empty string or DbDefault.
      this.ProcessGuid = infos?.FirstOrDefault()?.ProcessGuid ?? "";
      this.McId = infos?.FirstOrDefault()?.McId ?? "";
      this.PartsNum = infos?.FirstOrDefault()?.PartsNum ?? "";
      this.ProcessName = infos?.FirstOrDefault()?.ProcessName ?? "";
      this.MainPrgNo = infos?.FirstOrDefault()?.MainPrgNo ?? "";
      this.ProcessStartDate = infos?.FirstOrDefault()?.ProcessStartDate ?? DbDefault;
      // Every positional method below depends on Items being sorted by ExecOrder. OrderBy keeps
      // input order among equal ExecOrder values.
      this.Items = infos?.OrderBy(x => x.ExecOrder).ToList() ?? new List<McProcessModelInfo>();
    }

    /// <summary>
    /// 現在の加工状態から、加工ステップ情報を取得する。
    /// </summary>
    /// <param name="det">加工状態</param>
    /// <param name="isMc">MCの稼働状態かどうか。</param>
    /// <returns>加工ステップ情報</returns>
    public McProcessModelInfo SelectCurrentModelInfo(McStateDetail det, bool isMc)
    {
      // i-TAPからデータ取得数を取得
      var m0Cnt = det.M0StopCount;
      // The stop count and the tool change count are 1-based counters. Below, they are turned into
      // list indexes by subtracting one.
      var toolCount = det.ToolChangeCount;
      var lastToolNo = det.ToolNo;

      // Only steps using the tool reported by the machine become ranked candidates.
      var tModels = Items.Where(x => x.ToolNo == lastToolNo).ToList();
      var mainRelativeList = MakeMainRelativeList(tModels, det);
      var pauseList = Items.Where(x => x.IsPauseData).ToList();
      // The pause step reached by the last stop: with 3 stops it is pauseList[2]. If the count is
      // beyond the list, or is zero so the index is -1, the last pause is used.
      var curInfo = pauseList.ValueOrDefault(m0Cnt - 1) ?? pauseList.LastOrDefault();
      if (toolCount == 0 & isMc)
      {
        // With no tool change yet on a running machine, the current step is looked for among pause
        // steps; otherwise it is looked for among machining steps.
        var ret = SearchPauseModelInfo(pauseList, curInfo, mainRelativeList);
        return ret;
      }
      else
      {
        var ret = SearchProcessModelInfo(m0Cnt, toolCount, curInfo, mainRelativeList);
        return ret;
      }
    }

    /// <summary>
    /// Picks the machining step closest to the current position. If no ranked candidate is a
    /// machining step, it falls back to counting tool changes within the machining run after the
    /// last stop.
    /// </summary>
    private McProcessModelInfo SearchProcessModelInfo(int m0StopCount, int toolChangeCount, McProcessModelInfo lastM0,
      KeyValueList<int, McProcessModelInfo> mainRelativeList)
    {
      // 非休止データ
      var nonPauseList = Items.Where(x => !x.IsPauseData).ToList();

      /* 最終停止のデータ取得 */
      var lastM0Info = m0StopCount != 0
        ? Items.SkipWhile(x => x != lastM0).Skip(1).TakeWhile(x => !x.IsPauseData).FirstOrDefault()
        : nonPauseList.ToList().FirstOrDefault();
      // 該当なしなら、
      if (lastM0Info == null)
      {
        // Taken when no machining step follows the last stop, or when lastM0 is null while stops
        // were counted, since SkipWhile then skips everything.
        lastM0Info = nonPauseList.LastOrDefault();
      }

      /* 非休止データから抽出した情報から、一番近いデータを抽出する */
      var lastM0InfoIndex = nonPauseList.IndexOf(lastM0Info);
      var dicSort = new KeyValueList<int, McProcessModelInfo>();
      // Candidates that are pause steps are ignored here.
      foreach (var kv in mainRelativeList.Where(x => nonPauseList.Contains(x.Value)).ToList())
      {
        var (key, se) = (kv.Key, kv.Value);
        var seIndex = nonPauseList.IndexOf(se);
        var subVal = 0;
        if (key == UnknownMainRelativeKey)
        {
          // With no known block distance, the distance is measured in list positions from the step
          // after the last stop. Example: lastM0Info at index 2 and a candidate at index 5 give 3.
          subVal = Math.Abs(lastM0InfoIndex - seIndex);
        }
        else
        {
          // A known block distance is used as is. A step whose range contains the block has key 0
          // and outranks any index distance other than 0.
          subVal = key;
        }
        dicSort.Add(subVal, se);
      }

      dicSort.Sort((x, y) => x.Key.CompareTo(y.Key));
      // The lowest key wins. If dicSort is empty, the value taken is null and the fallback below
      // runs.
      var d = dicSort.FirstOrDefault().Value;
      if (d == null)
      {
        // 休止の一致データから取得
        var pauses = m0StopCount == 0
          ? Items.TakeWhile(x => !x.IsPauseData).ToList()
          : Items.SkipWhile(x => x != lastM0).Skip(1).TakeWhile(x => !x.IsPauseData).ToList();
        // With 2 tool changes the second step of the run is chosen. With none, or more changes
        // than steps, the last step of the run is chosen.
        var ret = pauses.ValueOrDefault(toolChangeCount - 1) ?? pauses.LastOrDefault();
        return ret;
      }

      return d;
    }

    /// <summary>
    /// Scores each candidate pause step by its rank key plus its distance in pauseList from the
    /// pause reached by the stop count. Example: key 0, lastM0 at index 1 and a candidate at index
    /// 3 score 2. If lastM0 is not in the list, IndexOf gives -1.
    /// </summary>
    private static McProcessModelInfo SearchPauseModelInfo(List<McProcessModelInfo> pauseList, McProcessModelInfo lastM0,
      KeyValueList<int, McProcessModelInfo> mainRelativeList)
    {
      var dicSort = new KeyValueList<int, McProcessModelInfo>();
      var lastM0InfoIndex = pauseList.IndexOf(lastM0);
      foreach (var (key, se) in mainRelativeList.Where(x => pauseList.Contains(x.Value)).ToList())
      {
        var seIndex = pauseList.IndexOf(se);
        dicSort.Add(key + Math.Abs(lastM0InfoIndex - seIndex), se);
      }

      dicSort.Sort((x, y) => x.Key.CompareTo(y.Key));
      return dicSort.FirstOrDefault().Value;
    }

    /// <summary>
    /// Ranks the given steps against the current main program block. A step whose row range
    /// contains the block gets 0. A step with only a start row gets the absolute row difference, so
    /// block 120 against a range starting at 100 but not containing 120 gives 20. A step with no
    /// row info gets UnknownMainRelativeKey.
    /// </summary>
    private KeyValueList<int, McProcessModelInfo> MakeMainRelativeList(List<McProcessModelInfo> model, McStateDetail det)
    {
      var dicSort = new KeyValueList<int, McProcessModelInfo>();
      // A negative block number means the position is unknown, so every step gets the unknown key
      // and no sorting is done.
      if (det.MainProgramBlockNo <= -1) { return new KeyValueList<int, McProcessModelInfo>(model.Select(x => new KeyValuePair<int, McProcessModelInfo>(UnknownMainRelativeKey, x))); }

      // G群リストを取得する。
      var curGCodes = det.GCodeList;
      // G群リストがあり、休止データではない場合、同一のG群リストを高優先度とする。
      if (curGCodes.Any() && !det.DetOperationType().IsPause())
      {
        // Steps whose range holds the block and whose G-code list equals the current one, compared
        // after sorting, so order does not matter but repeated codes do.
        var gCodeModel = model.Where(x => det.MainProgramBlockNo.IsBetween(x.MainRowNo, x.MainRowNoMax))
          .ToList().Where(x => x.GCodeList.OrderBy(y => y).SequenceEqual(curGCodes.OrderBy(y => y))).ToList();
        // The set is narrowed only when something matches; otherwise all tool steps stay
        // candidates.
        if (gCodeModel.Any())
        {
          model = gCodeModel;
        }
      }

      foreach (var se in model)
      {
        if (se.MainRowNo > -1)
        {
          var isBetween = false;
          // A step with a start row but no end row is never treated as containing the block, so it
          // is ranked by distance from its start row.
          if (se.MainRowNoMax > -1)
          {
            isBetween = det.MainProgramBlockNo.IsBetween(se.MainRowNo, se.MainRowNoMax);
          }

          var subValue = 0;
          if (!isBetween)
          {
            subValue = Math.Abs(det.MainProgramBlockNo - se.MainRowNo);
          }

          dicSort.Add(subValue, se);
        }
        else
        {
          dicSort.Add(UnknownMainRelativeKey, se);
        }
      }

      dicSort.Sort((x, y) => x.Key.CompareTo(y.Key));
      return dicSort;
    }

    /// <summary>
    /// 現在の状態から経過時間を取り除いた、次の加工ステップを開始時間までの時間[h]を取得する。
    /// </summary>
    /// <param name="currentInfo">現在の状態</param>
    /// <param name="elapsedTime">経過時間。[h]で指定</param>
    /// <returns>次の加工ステップを開始時間までの時間[h]</returns>
    public (TimeSpan Time, bool IsUnknown) GetTimeToNextProcess(McProcessModelInfo currentInfo, TimeSpan elapsedTime)
    {
      // Returns the pause run time left after elapsedTime. The result is negative once elapsedTime
      // exceeds it. The flag is true only when currentInfo starts a non-empty pause run.
      var result = GetCurrentStoppingTime(currentInfo);
      var time = result.Time;

      if (!result.IsUnknown)
      {
        return (TimeSpan.Zero, false);
      }

      return (time - elapsedTime, true);
    }

    /// <summary>
    /// 現在の状態から経過時間を取り除いた、次の加工ステップを開始時間までの時間[h]を取得する。
    /// </summary>
    /// <param name="currentInfo">現在の状態</param>
    /// <param name="elapsedTime">経過時間。[h]で指定</param>
    /// <returns>次の加工ステップを開始時間までの時間[h]</returns>
    public (TimeSpan Time, bool IsUnknown) GetTimeToNextStop(McProcessModelInfo currentInfo, TimeSpan elapsedTime)
    {
      if (currentInfo == null || currentInfo.IsPauseData)
      {
        return (TimeSpan.Zero, false);
      }

      // The run from currentInfo up to, but not including, the next pause step. It is empty when
      // currentInfo is not in Items.
      var tmpPauseModels = Items.SkipWhile(x => x != currentInfo).TakeWhile(x => !x.IsPauseData).ToList();
      if (tmpPauseModels.Count <= 0)
      {
        return (TimeSpan.Zero, false);
      }

      // The run's summed target times go through Minute() before elapsedTime is subtracted. The
      // result can go below zero.
      var time = tmpPauseModels.Sum(x => x.GetTargetTime()).Minute() - elapsedTime;
      return (time, true);
    }

    /// <summary>
    /// 現在の状態から、次加工ステップで止まるかどうかを取得する。
    /// </summary>
    /// <param name="currentInfo"></param>
    /// <returns></returns>
    public bool GetHasNextStop(McProcessModelInfo currentInfo)
    {
      if (currentInfo == null)
      {
        return false;
      }
      else
      {
        // Looks for any pause step after currentInfo. It is false when currentInfo is not in
        // Items.
        return Items.SkipWhile(x => x != currentInfo)
          .ToList().Any(x => x != currentInfo && x.IsPauseData);
      }
    }
    /// <summary>
    /// 現在の状態から、次の加工ステップが有るかどうかを取得する。
    /// </summary>
    /// <param name="currentInfo"></param>
    /// <returns></returns>
    public bool GetHasNextProcess(McProcessModelInfo currentInfo)
    {
      var list = new List<McProcessModelInfo>();

      if (currentInfo == null || currentInfo.IsPauseData)
      {
        // From a pause step, the rest of its pause run is skipped before looking for machining
        // steps.
        list = Items.SkipWhile(x => x != currentInfo).SkipWhile(x => x.IsPauseData).ToList();
      }
      else
      {
        // From a machining step, its own machining run and the next pause run are skipped. Only a
        // machining step after a stop therefore counts.
        list = Items.SkipWhile(x => x != currentInfo)
          .SkipWhile(x => !x.IsPauseData)
          .SkipWhile(x => x.IsPauseData).ToList();
      }

      return list.Any(x => x != currentInfo && !x.IsPauseData);
    }

    /// <summary>
    /// 現在の下位置から進み、次に停止する時間[h]を取得する。
    /// </summary>
    /// <param name="currentInfo">現在稼働しているステップ</param>
    /// <returns>現在の下位置から進み、次に停止する時間・時</returns>
    public TimeSpan GetNextStoppingTime(McProcessModelInfo currentInfo)
    {
      if (currentInfo != null && !currentInfo.IsPauseData)
      {
        // Sums the first pause run after the current machining run.
        return Items.SkipWhile(x => x != currentInfo).SkipWhile(x => !x.IsPauseData)
          .TakeWhile(x => x.IsPauseData).Sum(x => x.GetTargetTime()).Minute();
      }

      // For a pause step, its own pause run and the next machining run are skipped, and the pause
      // run after that is summed. A null or unlisted step gives zero.
      return Items.SkipWhile(x => x != currentInfo).SkipWhile(x => x.IsPauseData)
        .SkipWhile(x => !x.IsPauseData).TakeWhile(x => x.IsPauseData).Sum(x => x.GetTargetTime()).Minute();
    }

    /// <summary>
    /// 現在休止中の場合、現在休止中の情報を取得する。
    /// 　休止中以外の場合、現在の下位置から進み、次に停止する情報を取得する。
    /// </summary>
    /// <param name="currentInfo">現在の状態</param>
    /// <returns>停止の加工ステップ情報</returns>
    public McProcessModelInfo GetNextOrCurrentStopModel(McProcessModelInfo currentInfo)
    {
      try
      {
        if (currentInfo != null && currentInfo.IsPauseData)
        {
          return currentInfo;
        }

        // The first pause step at or after currentInfo, or null when none follows or currentInfo
        // is not in Items.
        return Items.SkipWhile(x => x != currentInfo).SkipWhile(x => !x.IsPauseData)
          .FirstOrDefault();
      }
      catch (Exception ex)
      {
        // Any exception is reported through App.SetErr, and the caller gets null instead of an
        // exception.
        App.SetErr(ex);
        return null;
      }
    }

    /// <summary>
    /// 現在の下位置から進み次に動き続ける時間[h]を取得する。
    /// </summary>
    /// <param name="currentInfo">現在稼働しているステップ</param>
    /// <returns>現在の下位置から進み次に動き続ける時間[h]</returns>
    public TimeSpan GetNextProcessingTime(McProcessModelInfo currentInfo)
    {
      if (currentInfo != null && !currentInfo.IsPauseData)
      {
        // From a machining step: skips its run and the next pause run, then sums the following
        // machining run.
        return Items.SkipWhile(x => x != currentInfo).SkipWhile(x => !x.IsPauseData)
          .SkipWhile(x => x.IsPauseData).TakeWhile(x => !x.IsPauseData).Sum(x => x.GetTargetTime()).Minute();
      }

      // From a pause step: skips its pause run and sums the machining run right after it.
      return Items.SkipWhile(x => x != currentInfo).SkipWhile(x => x.IsPauseData)
        .TakeWhile(x => !x.IsPauseData)
        .Sum(x => x.GetTargetTime()).Minute();
    }

    /// <summary>
    /// 現在停止中の場合、現在停止中の情報とみなして次以降に最初に発生する停止時間を取得する。
    /// 　休止中以外の場合、現在の下位置から進み、次に停止する時間を取得する。
    /// </summary>
    /// <param name="currentInfo">現在稼働しているステップ</param>
    /// <returns>次以降に最初に発生する停止時間</returns>
    public (TimeSpan Time, bool IsUnknown) GetCurrentStoppingTime(McProcessModelInfo currentInfo)
    {
      if (currentInfo != null && !currentInfo.IsPauseData)
      {
        // A machining step is not stopped, so nothing is summed and the flag is false.
        return (TimeSpan.Zero, false);
      }

      // The run of consecutive pause steps starting at currentInfo. It is empty for null or an
      // unlisted step.
      var tmpPauseModels = Items.SkipWhile(x => x != currentInfo).TakeWhile(x => x.IsPauseData).ToList();
      if (tmpPauseModels.Count <= 0)
      {
        return (TimeSpan.Zero, false);
      }

      return (tmpPauseModels.Sum(x => x.GetTargetTime()).Minute(), true);
    }

    /// <summary>
    /// 現在の状態から、次以降に最初に発生する停止時間を取得する。（進むか戻るか関係なく）
    /// </summary>
    /// <param name="currentInfo">現在稼働しているステップ</param>
    /// <returns>次以降に最初に発生する停止時間</returns>
    public TimeSpan GetCurrentOrNextStoppingTime(McProcessModelInfo currentInfo)
    {
      // Machining steps look ahead to the next stop, while pause or null steps use the stop they
      // are in.
      if (currentInfo != null && !currentInfo.IsPauseData)
      {
        return GetNextStoppingTime(currentInfo);
      }

      return GetCurrentStoppingTime(currentInfo).Time;
    }

    /// <summary>
    /// 加工プロセスモデルをクローンする。
    /// </summary>
    /// <returns></returns>
    public McProcessModel Clone()
    {
      // The constructor re-sorts the cloned items and re-reads the header fields from the first
      // clone. ProcessStartDate is then taken from this model.
      return new McProcessModel(Items.ToList(x => x.Clone())) { ProcessStartDate = this.ProcessStartDate };
    }

    /// <summary>
    /// IProcessInfo.EqualsProcessInfo
    /// </summary>
    public bool EqualsProcessInfo(OperationManualInfo manualInfo)
    {
      // The machine id is checked here before the shared IProcessInfo comparison runs.
      if (manualInfo.McId != this.McId)
      {
        return false;
      }

      // The cast makes the call go to the member defined on IProcessInfo.
      return ((IProcessInfo)this).EqualsInfo(manualInfo);
    }

    /// <summary>
    /// GetEnumerator
    /// </summary>
    /// <returns></returns>
    public IEnumerator<McProcessModelInfo> GetEnumerator()
    {
      return Items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
