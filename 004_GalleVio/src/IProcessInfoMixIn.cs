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

        public static string GetIProcessComparisonStrIgnoreMainPrg(this IProcessInfo info) => string.Join(",", info.PartsCode, info.PartsName, info.ProcessName, info.Material);
        public static string GetIProcessComparisonStr(this IProcessInfo info) => info.GetIProcessComparisonStrIgnoreMainPrg() + "," + info.MainPrgName;

        public static bool EqualsInfo(this IProcessInfo info, IProcessInfo other) => info.GetIProcessComparisonStr() == other.GetIProcessComparisonStr();
        public static bool EqualsIProcessInfo(this IProcessInfo info, IProcessInfo other) => info.EqualsInfo(other);
    }
}
