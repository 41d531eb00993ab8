/*
 * Extension methods for RangeConfigLengthUnitType. They group None, Mill and Meter as the meter
 * family and Inch and Yard as the other, pass values to AnyClass conversion helpers for Inch and
 * Yard, and give display text with or without square brackets. Every switch throws
 * ArgumentOutOfRangeException for a value it does not list.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;


using Ralvero.Common;
using Ralvero.Common.Data;

using Ralvero.VALVARIO.KMLib;
using GalleVio.Enums;

/// <summary>
/// ﾒｰﾄﾙ・ｲﾝﾁ等
/// 長さの単位。ここでいう長さは、距離やｻｲｽﾞではない点に注意する。
/// 対象範囲等ｺﾝﾌｨｸﾞで使用するため、各言語向けの表記名だけをもつ。
/// </summary>
public static class RangeConfigLengthUnitTypeMixin
{
    /// <summary>
    /// ﾒｰﾄﾙ系単位なら真
    /// </summary>
    public static bool IsMeterType(this RangeConfigLengthUnitType type)
    {
        switch (type)
        {
            // None counts as a meter-family unit, so a range with no unit takes the meter-family
            // path.
            case RangeConfigLengthUnitType.None:
            case RangeConfigLengthUnitType.Mill:
            case RangeConfigLengthUnitType.Meter:
                return true;
            case RangeConfigLengthUnitType.Inch:
            case RangeConfigLengthUnitType.Yard:
                return false;
            default:
                throw new ArgumentOutOfRangeException("type", type, null);
        }
    }

    /// <summary>
    /// ﾒｰﾄﾙ値へ変換
    /// </summary>
    public static double ValueConvertToMeter(this RangeConfigLengthUnitType type, double v)
    {
        switch (type)
        {
            // Meter-family values are returned unchanged, and only Inch and Yard are passed to a
            // conversion helper.
            case RangeConfigLengthUnitType.None:
            case RangeConfigLengthUnitType.Mill:
            case RangeConfigLengthUnitType.Meter:
                return v;
            case RangeConfigLengthUnitType.Inch:
                return AnyClass.InchToMm(v);
            case RangeConfigLengthUnitType.Yard:
                return AnyClass.YardToMeter(v);
            default:
                throw new ArgumentOutOfRangeException("type", type, null);
        }
    }

    /// <summary>
    /// Inch値へ変換
    /// </summary>
    public static double ValueConvertToInch(this RangeConfigLengthUnitType type, double v)
    {
        switch (type)
        {
            // Meter-family values also pass through unchanged here, while Inch and Yard go to
            // AnyClass helpers with LengthUnitType.Inch as an argument.
            case RangeConfigLengthUnitType.None:
            case RangeConfigLengthUnitType.Mill:
            case RangeConfigLengthUnitType.Meter:
                return v;
            case RangeConfigLengthUnitType.Inch:
                return AnyClass.MmToInch(LengthUnitType.Inch, v);
            case RangeConfigLengthUnitType.Yard:
                return AnyClass.MeterToYard(LengthUnitType.Inch, v);
            default:
                throw new ArgumentOutOfRangeException("type", type, null);
        }
    }

    /// <summary>
    /// 表示名を返す
    /// </summary>
    public static string ToDisplayStr(this RangeConfigLengthUnitType type)
    {
        switch (type)
        {
            // None has an empty display text, which ToDisplayStrWithBrackets relies on to skip the
            // brackets.
            case RangeConfigLengthUnitType.None:
                return "";
            case RangeConfigLengthUnitType.Mill:
                return "mm";
            case RangeConfigLengthUnitType.Meter:
                return "m";
            case RangeConfigLengthUnitType.Inch:
                return "inch";
            case RangeConfigLengthUnitType.Yard:
                return "yard";
            default:
                throw new ArgumentOutOfRangeException("type", type, null);
        }
    }

    /// <summary>
    /// 表示名を返す
    /// </summary>
    public static string ToDisplayStrWithBrackets(this RangeConfigLengthUnitType type)
    {
        var name = type.ToDisplayStr();
        // Empty or whitespace text is returned as is, so None never gives "[]", while Mill, for
        // example, gives "[mm]".
        if (name.IsNullOrWhiteSpace()) return name;
        return "[" + name + "]";
    }
}
