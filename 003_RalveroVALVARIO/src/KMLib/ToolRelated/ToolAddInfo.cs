/*
 * Describes one extra tool attribute. It holds a key, a display name, an Excel column index, a
 * detail flag, a target, a combo flag, a unit and an obsolete flag, and the generic parameter
 * records the attribute's value type. ValueType recovers that type through runtime type checks.
 * StrToValue turns text into a typed value and falls back to fixed sentinel values for empty or
 * unparsable text.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
  /// <summary>
  /// Adds no members. The type argument exists only so that ValueType can tell double, string, int
  /// and bool attributes apart.
  /// </summary>
  public class ToolAddInfo<TValue> : ToolAddInfoBase where TValue : IComparable<TValue>
  {
    public ToolAddInfo(string key, string name, int excelColIndex, bool isDetail, InfoTarget target, bool isCombo = false, string unit = "", bool obsolete = false)
      : base(key, name, excelColIndex, isDetail, target, isCombo, unit, obsolete)
    {
    }
  }

  public class ToolAddInfoBase
  {
    /// <summary>
    /// The constructor is protected, so instances come only from derived types such as
    /// ToolAddInfo&lt;TValue&gt;. It is also the only place the private-set properties are
    /// assigned.
    /// </summary>
    protected ToolAddInfoBase(string key, string name, int excelColIndex, bool isDetail, InfoTarget target, bool isCombo = false, string unit = "", bool obsolete = false)
    {
      Key = key;
      Name = name;
      ExcelColIndex = excelColIndex;
      IsDetail = isDetail;
      Target = target;
      IsCombo = isCombo;
      Unit = unit;
      Obsolete = obsolete;
    }

    #region Properties..

    public int ExcelColIndex { get; private set; }

    public bool IsCombo { get; private set; }
    
    public bool IsDetail { get; private set; }
    
    public string Key { get; private set; }

    public string Name { get; private set; }

    public InfoTarget Target { get; private set; }

    public string Unit { get; private set; }

    /// <summary>
    /// With Name "Pitch" and Unit "mm" this gives "Pitch[mm]". A null or empty Unit returns Name
    /// unchanged.
    /// </summary>
    public string NameWithUnit
    {
      get
      {
        if (!Unit.IsNullOrEmpty())
          return "{0}[{1}]".FormatStr(Name, Unit);
        return Name;
      }
    }

    public bool Obsolete { get; private set; }
    #endregion

    private static string ResStr(int no)
    {
      return App.ResStr.Get("ToolAddInfos", no);
    }

    #region CommonFunc..

    /// <summary>
    /// Returns null for any type argument other than the four tested here.
    /// </summary>
    public Type ValueType
    {
      get
      {
        if (this is ToolAddInfo<double>) return typeof(double);
        if (this is ToolAddInfo<string>) return typeof(string);
        if (this is ToolAddInfo<int>) return typeof(int);
        if (this is ToolAddInfo<bool>) return typeof(bool);
        return null;
      }
    }

    /// <summary>
    /// Uses neither this instance's state nor the names: it orders the two arguments by Key with a
    /// case-sensitive ordinal comparison.
    /// </summary>
    public int Compare(ToolAddInfoBase x, ToolAddInfoBase y)
    {
      return String.Compare(x.Key, y.Key, StringComparison.Ordinal);
    }

    private List<T> GetList<T>(params T[] param)
    {
      return new List<T>(param);
    }

    /// <summary>
    /// Null or empty text returns the sentinel for T. These are Double.MinValue, "", Int32.MinValue
    /// and false, the same values as the defaults in ToolAddInfos. Any other T gets default(T).
    /// </summary>
    public T StrToValue<T>(string value)
    {
      try
      {
        if (value.IsNullOrEmpty())
        {
          if (typeof(T) == typeof(double)) return (T) (object) Double.MinValue;
          if (typeof(T) == typeof(string)) return (T) (object) "";
          if (typeof(T) == typeof(int)) return (T) (object) Int32.MinValue;
          if (typeof(T) == typeof(bool)) return (T) (object) false;

          return default(T);
        }
        else
          return IniBase.StrToT<T>(value);
      }
      catch
      {
        if (typeof(T) == typeof(double)) return (T)(object)Double.MinValue;
        if (typeof(T) == typeof(string)) return (T)(object)"";
        if (typeof(T) == typeof(int)) return (T)(object)Int32.MinValue;
        if (typeof(T) == typeof(bool)) return (T)(object)false;

        return default(T);
      }
    }
    #endregion
  }
}
