/*
 * Extension helpers for the CutTorqueSrc enum that list its values, map each one to a resource
 * text, and tell whether it is percent-based.
 */
#region

using System.Collections.Generic;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using GalleVio;

#endregion

namespace Ralvero.VALVARIO.KMLib.Work {
public static class CutTorqueSrcMixIn {
  #region Methods

  /// <summary>
  /// Lists every value from EnumMixIn.GetAll and by default removes None, so callers get only
  /// actual sources.
  /// </summary>
  public static List<CutTorqueSrc> GetAll(bool removeNone = true) {
    var result = EnumMixIn.GetAll<CutTorqueSrc>();

    if (removeNone) {
      result.Remove(CutTorqueSrc.None);
    }

    return result;
  }

  public static string Name(this CutTorqueSrc item) {
    // Each listed source maps to a numbered string in the Enum resource group, and a value outside
    // these cases gives an empty string.
    switch (item) {
      case CutTorqueSrc.EstCutResistance:
        return ResStr(143); //工具の摩耗係数の推定が必要です
      case CutTorqueSrc.NewtonMeter:
        return ResStr(144); //スピンドルモータのトルクの測定が必要です
      case CutTorqueSrc.Percent:
        return ResStr(145); //稼働データ、工具の定格トルクの設定が必要です
      case CutTorqueSrc.None:
        return ResStr(146); //比推定力の設定などが必要です
      default:
        return "";
    }
  }

  public static bool IsPercentType(this CutTorqueSrc item) {
    // Only Percent counts as a percent type; None and any unlisted value give false.
    switch (item) {
      case CutTorqueSrc.EstCutResistance:
      case CutTorqueSrc.NewtonMeter:
      case CutTorqueSrc.None:
        return false;
      case CutTorqueSrc.Percent:
        return true;
      default:
        return false;
    }
  }

  private static string ResStr(int no) {
    return App.ResStr.Get("Enum", no);
  }

  #endregion Methods
}
}
