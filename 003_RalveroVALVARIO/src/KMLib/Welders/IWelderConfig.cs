/*
 * Seven settable int counts for a welder: three Retry counts, plus counts for wire cut, cleaner,
 * tip change and gas check.
 */
namespace Ralvero.VALVARIO.KMLib.Welders
{
    public interface IWelderConfig
    {
        int Retry662Count { get; set; }
        int Retry663Count { get; set; }
        int Retry666Count { get; set; }
        int WireCutCount { get; set; }
        int CleanerCount { get; set; }
        int TipChangeCount { get; set; }
        int GasCheckCount { get; set; }
    }
}
