namespace GalleVio.AutomaticProductionLoads
{
    public static class IProcessInfoMixIn
    {
        /// <summary>The same work: the same parts number, process and main program.</summary>
        public static bool EqualsInfo(this IProcessInfo info, IProcessInfo other) =>
            info.PartsNum == other.PartsNum && info.ProcessName == other.ProcessName && info.MainProgramName == other.MainProgramName;
    }
}
