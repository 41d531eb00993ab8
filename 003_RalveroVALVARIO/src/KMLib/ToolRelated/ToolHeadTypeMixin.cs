/*
 * Converts between ToolHeadType values and integer cutter-shape codes, short text tags, and
 * localized names from the "ToolHeadType" resource section. It follows the same pattern as
 * ProcessTypeMixin, except that None has an empty tag and NameWithTag does not special-case None.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;
using GalleVio;
using static Ralvero.VALVARIO.KMLib.App;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
  public static class ToolHeadTypeMixin
  {
    /// <summary>
    /// Code 0 maps to Independent and 1 to Solid. Cartridge is never produced here, and every other
    /// code maps to None.
    /// </summary>
    public static ToolHeadType CutterShapeToHeadType(int cutterShape)
    {
      switch (cutterShape)
      {
        case 0:
          return ToolHeadType.Independent;
        case 1:
          return ToolHeadType.Solid;
        default:
          return ToolHeadType.None;
      }
    }

    /// <summary>
    /// Returns the first value whose tag matches, ignoring case. An empty or unknown tag returns
    /// None through the fallback.
    /// </summary>
    public static ToolHeadType FromTag(string tag)
    {
      foreach (var cycleType in GetAll())
      {
        if (cycleType.GetTag().EqualsIgnoreCase(tag))
          return cycleType;
      }
      return ToolHeadType.None;
    }
    public static List<ToolHeadType> GetAll(bool withoutNone = true)
    {
      var i = EnumMixIn.GetAll<ToolHeadType>();
      if (withoutNone)
        i.Remove(ToolHeadType.None);
      return i;
    }

    public static string GetTag(this ToolHeadType type)
    {
      switch (type)
      {
        case ToolHeadType.Solid: return "SOL";
        case ToolHeadType.Independent: return "IND";
        case ToolHeadType.Cartridge: return "CAR";
        // None and any unhandled value share the empty tag.
        default: return "";
      }
    }

    public static string Name(this ToolHeadType type)
    {
      switch (type)
      {
        case ToolHeadType.None:
          return "";
        case ToolHeadType.Solid:
          return ResStr(1);
        case ToolHeadType.Independent:
          return ResStr(2);
        case ToolHeadType.Cartridge:
          return ResStr(3);
        default:
          // Values outside the four cases throw, while GetTag returns an empty string for them.
          throw new ArgumentOutOfRangeException("type", type, null);
      }
    }

    /// <summary>
    /// None gives "_[]" because both its name and its tag are empty. Solid gives Name() + "_[SOL]".
    /// </summary>
    public static string NameWithTag(this ToolHeadType type)
    {
      return type.Name() + "_[" + type.GetTag() + "]";
    }

    private static string ResStr(int no)
    {
      return App.ResStr.Get("ToolHeadType", no);
    }
  }
}
