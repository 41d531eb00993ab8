/*
 * Converts between ProcessType values and three outside forms: integer roughness codes, short text
 * tags, and localized display names read from the "ProcessType" resource section. FromTag walks
 * the list from GetAll, which leaves out None by default, and compares each value's tag without
 * regard to case. Any unknown text falls back to None, and so does "NONE". Name and NameStandard
 * differ only for None: Name gives an empty string and NameStandard gives resource 4. Both throw
 * on values outside the four handled cases.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;
using GalleVio;
using static Ralvero.VALVARIO.KMLib.App;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
  public static class ProcessTypeMixin
  {
    /// <summary>
    /// Code 0 maps to Rough, 1 to SemiFinish and 2 to Finish. Any other integer, negatives
    /// included, maps to None.
    /// </summary>
    public static ProcessType CuttingRoughnessToType(int cuttingRoughness)
    {
      switch (cuttingRoughness)
      {
        case 0: return ProcessType.Rough;
        case 1: return ProcessType.SemiFinish;
        case 2: return ProcessType.Finish;
        default: return ProcessType.None;
      }
    }

    /// <summary>
    /// The first value whose tag matches wins. With the default GetAll, None is never tested in the
    /// loop, so None comes only from the fallback return.
    /// </summary>
    public static ProcessType FromTag(string tag)
    {
      foreach (var cycleType in GetAll())
      {
        if (cycleType.GetTag().EqualsIgnoreCase(tag))
          return cycleType;
      }
      return ProcessType.None;
    }
    public static List<ProcessType> GetAll(bool withoutNone = true)
    {
      var i = EnumMixIn.GetAll<ProcessType>();
      // Passing false keeps None in the result, so callers can list every enum value.
      if (withoutNone)
        i.Remove(ProcessType.None);
      return i;
    }

    public static string GetTag(this ProcessType type)
    {
      switch (type)
      {
        // The GetTag cases return distinct strings, which FromTag needs in order to round-trip a
        // value.
        case ProcessType.None: return "NONE";
        case ProcessType.Finish: return "FIN";
        case ProcessType.SemiFinish: return "SEMI";
        case ProcessType.Rough: return "ROU";
        default: return "";
      }
    }

    public static string Name(this ProcessType type)
    {
      switch (type)
      {
        case ProcessType.None:
          return "";
        case ProcessType.Finish:
          return ResStr(1);
        case ProcessType.SemiFinish:
          return ResStr(2);
        case ProcessType.Rough:
          return ResStr(3);
        default:
          // A value outside the four cases throws here, whereas GetTag returns an empty string for
          // the same input.
          throw new ArgumentOutOfRangeException("type", type, null);
      }
    }

    public static string NameStandard(this ProcessType type)
    {
      switch (type)
      {
        case ProcessType.None:
          return ResStr(4);
        case ProcessType.Finish:
          return ResStr(1);
        case ProcessType.SemiFinish:
          return ResStr(2);
        case ProcessType.Rough:
          return ResStr(3);
        default:
          throw new ArgumentOutOfRangeException("type", type, null);
      }
    }

    /// <summary>
    /// For example, Finish gives Name() + "_[FIN]". None short-circuits to an empty string instead
    /// of "_[NONE]".
    /// </summary>
    public static string NameWithTag(this ProcessType type)
    {
      if (type.Equals(ProcessType.None))
        return "";
      return type.Name() + "_[" + type.GetTag() + "]";
    }

    private static string ResStr(int no)
    {
      return App.ResStr.Get("ProcessType", no);
    }
  }
}
