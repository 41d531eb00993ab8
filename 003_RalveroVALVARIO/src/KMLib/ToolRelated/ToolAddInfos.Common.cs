/*
 * Static registry of every extra tool attribute, built once in the static constructor into the
 * ordered Infos list. Each entry fixes the attribute's key, localized name, Excel column, detail
 * flag, target, combo flag, unit and obsolete flag. InfosKeyPair and GetKey look entries up by
 * key. The LifeTime and LifeCount properties rebuild the same two entries on demand rather than
 * returning the registered objects. The default constants equal the sentinels that
 * ToolAddInfoBase.StrToValue returns for empty or failed input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Ralvero.VALVARIO.KMLib.App;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
  public static class ToolAddInfos
  {
    #region 초기값들
    //엑셀에서 값이 없을때 초기값으로 지정됨.
    internal const double DoubleDefault = Double.MinValue;
    /// <summary>
    /// These four values must stay equal to the literals in StrToValue, because that method
    /// hard-codes them instead of referring to these constants.
    /// </summary>
    internal const string StringDefault = "";
    internal const int IntDefault = int.MinValue;
    internal const bool BoolDefault = false;
    #endregion


    /// <summary>
    /// Runs once, before the first use of any member of this class. All names are resolved from the
    /// resource table at that moment.
    /// </summary>
    static ToolAddInfos()
    {
      Infos = new List<ToolAddInfoBase>();
      // Arguments follow the ToolAddInfoBase constructor order: key, resource name, Excel column,
      // isDetail, target, isCombo, unit, obsolete. Keys must be unique, because InfosKeyPair
      // builds a dictionary from them.
      Infos.Add(new ToolAddInfo<int>("CuttingRoughness",      ResStr(1),  13, false, InfoTarget.Common, true));
      Infos.Add(new ToolAddInfo<int>("CutterShape",           ResStr(2),  16, false, InfoTarget.Milling, true));
      // Only seven entries pass false for obsolete: CuttingRoughness, CutterShape and the five
      // from CutterHeadBodyNum to ToolModelNo. Every other entry is flagged obsolete.
      Infos.Add(new ToolAddInfo<double>("EjectionLength",     ResStr(3),  17, false, InfoTarget.Milling, false, "mm", true)); 
      Infos.Add(new ToolAddInfo<int>("ProcessingSite",        ResStr(4),  18, true,  InfoTarget.Lathe, true, "", true));
      // Excel columns are not contiguous: 14, 15, 19, 20 and 24 have no entry, and from 25 on they
      // run one per entry up to 70.
      Infos.Add(new ToolAddInfo<double>("Pitch",              ResStr(5),  21, false, InfoTarget.Milling, false, "", true)); 
      Infos.Add(new ToolAddInfo<int>("BalanceStep",           ResStr(6),  22, true,  InfoTarget.Milling, true, "", true));
      Infos.Add(new ToolAddInfo<double>("ArborDia",           ResStr(7),  23, true,  InfoTarget.Milling, false, "", true));      
      Infos.Add(new ToolAddInfo<string>("CutterHeadBodyNum",  ResStr(8),  25, true,  InfoTarget.Milling));      
      Infos.Add(new ToolAddInfo<string>("HolderArborNum",     ResStr(9),  26, true,  InfoTarget.Milling));      
      // Key, resource number and column for LifeTime and LifeCount are repeated in the properties
      // at the end of the class. A change here must be made there as well.
      Infos.Add(new ToolAddInfo<int>("LifeTime",              ResStr(10), 27, false, InfoTarget.Common));      
      Infos.Add(new ToolAddInfo<int>("LifeCount",             ResStr(11), 28, false, InfoTarget.Common));      
      Infos.Add(new ToolAddInfo<string>("ToolModelNo",        ResStr(12), 29, true,  InfoTarget.Common));      
      Infos.Add(new ToolAddInfo<double>("ToolWearSpeed",      ResStr(13), 30, true,  InfoTarget.Common, false, "", true));
      Infos.Add(new ToolAddInfo<string>("ToolMaterial",       ResStr(14), 31, true,  InfoTarget.Common, false, "", true));
      Infos.Add(new ToolAddInfo<bool>("CoolantHole",          ResStr(15), 32, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<int>("ThroughStop",           ResStr(16), 33, true,  InfoTarget.Milling, true, "", true));
      Infos.Add(new ToolAddInfo<int>("StepCount",             ResStr(17), 34, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<int>("Single_MultiGroove",    ResStr(18), 35, true,  InfoTarget.Milling, true, "", true));
      Infos.Add(new ToolAddInfo<bool>("OuterGroove",          ResStr(19), 36, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<int>("TapToolFormat",         ResStr(20), 37, true,  InfoTarget.Milling, true, "", true));
      Infos.Add(new ToolAddInfo<int>("TapProcessFormat",      ResStr(21), 38, true,  InfoTarget.Milling, true, "", true));
      Infos.Add(new ToolAddInfo<bool>("TaperExist",           ResStr(22), 39, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("Nominal",            ResStr(23), 40, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("IncompleteDepth",    ResStr(24), 41, true,  InfoTarget.Milling, false, "mm", true));
      Infos.Add(new ToolAddInfo<int>("CoatingType",           ResStr(25), 42, true,  InfoTarget.Milling, true, "", true));
      Infos.Add(new ToolAddInfo<double>("MaximumDepthCutPossible", ResStr(26), 43, true, InfoTarget.Common, false, "", true));
      Infos.Add(new ToolAddInfo<int>("ChipCornerNum",         ResStr(27), 44, true,  InfoTarget.Common, false, "", true));
      Infos.Add(new ToolAddInfo<double>("FrontRake",          ResStr(28), 45, true,  InfoTarget.Common, false, "", true));
      Infos.Add(new ToolAddInfo<double>("ClearanceAngle",     ResStr(29), 46, true,  InfoTarget.Common, false, "", true));
      Infos.Add(new ToolAddInfo<int>("ShankShape",            ResStr(30), 47, true,  InfoTarget.Milling, true, "", true));
      Infos.Add(new ToolAddInfo<double>("SideCuttingEdgeAngle", ResStr(31), 48, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("TipAngle",           ResStr(32), 49, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("GrooveLength",       ResStr(33), 50, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("TorsionAngle",       ResStr(34), 51, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("StepDistance",       ResStr(35), 52, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<bool>("VibrationControlExist", ResStr(36), 53, true, InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("AxialRake",          ResStr(37), 54, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("RadialRake",         ResStr(38), 55, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<int>("BladeExcl",             ResStr(39), 56, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<bool>("IrregularPitch",       ResStr(40), 57, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<bool>("Recap",                ResStr(41), 58, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("BladeWidth",         ResStr(42), 59, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("UnderheadLength",    ResStr(43), 60, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("SquareOrBall",       ResStr(44), 61, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("PreparedHoleDia",    ResStr(45), 62, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<bool>("TapperUse",            ResStr(46), 63, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<bool>("TapPasteUse",          ResStr(47), 64, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("HoleAccuracy",       ResStr(48), 65, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<string>("MultiBlade",         ResStr(49), 66, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("FrontRakeBottom",    ResStr(50), 67, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("BladeLengthDepth",   ResStr(51), 68, true,  InfoTarget.Milling, false, "", true));
      Infos.Add(new ToolAddInfo<double>("BladeLengthDia",     ResStr(52), 69, true,  InfoTarget.Milling, false, "", true));
      // Resource numbers run 1 to 53 in list order, so inserting an entry means renumbering both
      // the resources and the later calls.
      Infos.Add(new ToolAddInfo<string>("LubricationMethod",  ResStr(53), 70, true,  InfoTarget.Common, false, "", true));
    }
    private static string ResStr(int no)
    {
      return App.ResStr.Get("ToolAddInfos", no);
    }

    /// <summary>
    /// Only the static constructor assigns the list, but the list itself stays mutable, and entries
    /// added later show up in InfosKeyPair.
    /// </summary>
    public static List<ToolAddInfoBase> Infos { get; private set; }

    /// <summary>
    /// Builds a new dictionary on every read, which scans the whole list. ToDictionary throws
    /// ArgumentException if two entries share a key.
    /// </summary>
    public static Dictionary<string, ToolAddInfoBase> InfosKeyPair
    {
      get { return Infos.ToDictionary(info => info.Key, info=>info); }
    }
    /// <summary>
    /// An unknown key throws KeyNotFoundException and a null key throws ArgumentNullException.
    /// Neither case returns null.
    /// </summary>
    public static ToolAddInfoBase GetKey(string key)
    {
      return InfosKeyPair[key];
    }

    /// <summary>
    /// Returns a new object on each call with obsolete left false. It is equal in content to the
    /// registered entry but never the same reference, so reference comparisons against Infos items
    /// fail.
    /// </summary>
    public static ToolAddInfoBase LifeTime
    {
      get { return new ToolAddInfo<int>("LifeTime", ResStr(10), 27, false, InfoTarget.Common); }
    }

    public static ToolAddInfoBase LifeCount
    {
      get { return new ToolAddInfo<int>("LifeCount", ResStr(11), 28, false, InfoTarget.Common); }
    }
  }
}
