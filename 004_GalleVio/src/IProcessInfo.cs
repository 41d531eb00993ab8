/*
 * Part, process, main program and material fields that IProcessInfoMixIn copies and compares as
 * one string.
 */
namespace GalleVio
{
    /// <summary>加工の情報 (品番・工程・メインプログラム)。</summary>
    public interface IProcessInfo
    {
        string PartsCode { get; set; }
        string PartsName { get; set; }
        string ProcessName { get; set; }
        string MainPrgName { get; set; }
        string Material { get; set; }
    }
}
