/*
 * A read-only view of the three names that EqualsInfo compares field by field.
 */
namespace GalleVio.AutomaticProductionLoads
{
    /// <summary>生産計画での加工の情報 (品番・工程・メインプログラム)。</summary>
    public interface IProcessInfo
    {
        string PartsNum { get; }
        string ProcessName { get; }
        string MainProgramName { get; }
    }
}
