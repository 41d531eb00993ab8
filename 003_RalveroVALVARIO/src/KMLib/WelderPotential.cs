/*
 * Accumulates potential values for a welding robot, one item each for air cut, search at 40 and
 * 60, positioner parallel and welding. Refresh hands each item the previous and current operation
 * with a time span, and Stop passes the last refreshed operation as the previous one. Machines
 * whose major type is not a welder robot are ignored. Sum and GetPotentialTrend combine only the
 * items in SumItems.
 */
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Welders;
using GalleVio;
using GalleVio.Robot;
using Ralvero.VALVARIO.KMLib.Operation;
using System;
using Ralvero.VALVARIO.KMLib.Work;

namespace Ralvero.VALVARIO.KMLib
{
  public class WelderPotential
  {
    public WelderPotential(MachineMajorType majorType, WeldingCoefficient coefficient)
    {
      MajorType = majorType;
      _Welding = new WelderPotentialWelding(coefficient);
    }

    public double AirCut => _AirCut.Value;
    public WelderPotentialAirCut AirCutItem => _AirCut;
    private WelderPotentialAirCut _AirCut { get; } = new WelderPotentialAirCut();

    public double Search40 => _Search40.Value;
    public WelderPotentialSearch Search40Item => _Search40;
    private WelderPotentialSearch _Search40 { get; } = new WelderPotentialSearch(40.0);

    public double Search60 => _Search60.Value;
    private WelderPotentialSearch _Search60 { get; } = new WelderPotentialSearch(60.0);

    public double PositionerParallel => _PositionerParallel.Value;
    public WelderPotentialPositionerParallel PositionerParallelItem => _PositionerParallel;
    private WelderPotentialPositionerParallel _PositionerParallel { get; } =
      new WelderPotentialPositionerParallel();

    public double Welding => _Welding.Value;
    public WelderPotentialWelding WeldingItem => _Welding;
    private WelderPotentialWelding _Welding { get; }

    public double Sum => SumItems.Sum(x => x.Value);
    #region メソッド

    public void Refresh(List<Operation.Operation> ops)
    {
      foreach (var op in ops)
      {
        // Each operation supplies its own span. The operations are processed in list order, so the
        // previous-operation chain follows that order.
        Refresh(op, op.Span());
      }
    }

    /// <summary>
    /// 溶接機の稼働ステータスに応じて、ポテンシャルを積算する
    /// </summary>
    public void Refresh(Operation.Operation op, TimeSpan span)
    {
      if (MajorType.IsWelderRobot().Not()) { return; }
      // On the first call there is no previous operation, so the current one stands in as its own
      // predecessor.
      var prevOp = PrevOperation ?? op;
      foreach (var item in Items)
      {
        item.Refresh(prevOp, op, span);
      }
      PrevOperation = op;
    }
    /// <summary>
    /// 積算を止める
    /// </summary>
    public void Stop(Operation.Operation op)
    {
      if (MajorType.IsWelderRobot().Not()) { return; }
      // Stop does nothing until Refresh has run at least once. It does not reset PrevOperation.
      if (PrevOperation == null) { return; }
      foreach (var item in Items)
      {
        item.Stop(PrevOperation, op);
      }
    }
    #endregion
    /// <summary>
    /// Each access builds a new list, but the entries are the same item instances held in the
    /// fields.
    /// </summary>
    private List<WelderPotentialItemBase> Items =>
      new List<WelderPotentialItemBase>
      {
        _AirCut,
        _Search40,
        _Search60,
        _PositionerParallel,
        _Welding
      };

    /// <summary>
    /// Search60 is left out here, so it affects neither Sum nor GetPotentialTrend, though Refresh
    /// and Stop still update it.
    /// </summary>
    private List<WelderPotentialItemBase> SumItems =>
      new List<WelderPotentialItemBase>
      {
        _AirCut,
        _Search40,
        _PositionerParallel,
        _Welding
      };

    #region メソッド
    private Operation.Operation PrevOperation { get; set; }
    private MachineMajorType MajorType { get; }

    public List<float> GetPotentialTrend(CutResult cutResult)
    {
      var trendTimes = cutResult.GetTrendDates();
      var ret = new List<float>();
      // The result starts as one zero per trend date. Each summed item's trend values are then
      // added index by index.
      ret.Initialize(0f, trendTimes.Count);

      foreach (var item in SumItems)
      {
        var trendInfo = item.GetPotentialTrend(trendTimes);

        foreach (var i in ValueTupleMixIn.Indexes<float, float>((ret, trendInfo)))
        {
          ret[i] += trendInfo[i];
        }
      }

      return ret;
    }
    #endregion
  }

}
