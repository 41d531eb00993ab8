/*
 * Plain IWelderConfig implementation whose counters are auto-properties with no behaviour,
 * starting at 0 until set.
 */
namespace Ralvero.VALVARIO.KMLib.Welders
{
    public class WelderConfigNull : IWelderConfig
    {
        public int Retry662Count { get; set; }
        public int Retry663Count { get; set; }
        public int Retry666Count { get; set;}
        public int WireCutCount { get; set; }
        public int CleanerCount { get; set; }
        public int TipChangeCount { get; set; }
        public int GasCheckCount { get; set; }
    }
}
