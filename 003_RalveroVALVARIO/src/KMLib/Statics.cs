/*
 * Accumulates the running sum, count, maximum and minimum of added values, with the average
 * derived on demand; Merge folds another accumulator in.
 */
using System;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib;


public class Statics
{
    public Statics()
    {
        Clear();
    }

    public double Sum { get; set; }
    public int Count { get; set; }
    public double Max { get; set; }
    public double Min { get; set; }

    /// <summary>
    /// Returns 0 when nothing has been added instead of dividing by zero.
    /// </summary>
    public double Ave => Count == 0 ? 0 : Sum / Count;


    public void Clear()
    {
        Sum = 0.0d;
        Count = 0;
        Max = 0.0d;
        // Min stays at Double.MaxValue while empty; Add overwrites both bounds on its first value.
        Min = Double.MaxValue;
    }

    public void Add(double value)
    {
        Sum += value;
        Count++;
        if (Count == 1)
        {
            Max = value;
            Min = value;
        }

        if (Max < value) Max = value;
        if (Min > value) Min = value;
    }

    public Statics Clone() => new()
    {
        Sum = Sum,
        Count = Count,
        Max = Max,
        Min = Min
    };

    public void Merge(Statics statics)
    {
        var wasEmpty = Count == 0;
        Sum += statics.Sum;
        Count += statics.Count;
        // An empty receiver takes the other's Max directly, since its own 0 is no real maximum.
        if (wasEmpty) Max = statics.Max;
        else if (statics.Count > 0) Max = Max.ToOver(statics.Max);
        Min = Min.ToUnder(statics.Min);
    }


}
