/*
 * Helpers over IProcessInfo: copying all five fields, testing for no process or parts, and
 * comparing two infos by joining their fields with commas.
 */
namespace GalleVio
{
    public static class IProcessInfoMixIn
    {
        public static void CopyFromIProcessInfo(this IProcessInfo dst, IProcessInfo src)
        {
            dst.PartsCode = src.PartsCode;
            dst.PartsName = src.PartsName;
            dst.ProcessName = src.ProcessName;
            dst.MainPrgName = src.MainPrgName;
            dst.Material = src.Material;
        }

        /// <summary>No process name, parts code or parts name (the main program is not looked at).</summary>
        public static bool ProcessAndPartsIsEmpty(this IProcessInfo info)
            => string.IsNullOrEmpty(info.ProcessName) && string.IsNullOrEmpty(info.PartsCode) && string.IsNullOrEmpty(info.PartsName);

        /// <summary>
        /// Joins part code, part name, process and material with commas, treating null as empty:
        /// "P1", "Gear", "OP10" and null give "P1,Gear,OP10,".
        /// </summary>
        public static string GetIProcessComparisonStrIgnoreMainPrg(this IProcessInfo info) => string.Join(",", info.PartsCode, info.PartsName, info.ProcessName, info.Material);
        public static string GetIProcessComparisonStr(this IProcessInfo info) => info.GetIProcessComparisonStrIgnoreMainPrg() + "," + info.MainPrgName;

        /// <summary>
        /// Equal when both joined strings match by ordinal, case-sensitive comparison, main program
        /// included.
        /// </summary>
        public static bool EqualsInfo(this IProcessInfo info, IProcessInfo other) => info.GetIProcessComparisonStr() == other.GetIProcessComparisonStr();
        /// <summary>
        /// Another name for EqualsInfo.
        /// </summary>
        public static bool EqualsIProcessInfo(this IProcessInfo info, IProcessInfo other) => info.EqualsInfo(other);
    }
}
