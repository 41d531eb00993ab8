/*
 * Overlay data kinds; each carries a Name key from 1 to 3 and an IsHighSampling flag, which is
 * false only for Trend.
 */
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMV
{
    public enum CutResultOverlayDataType
    {
        [KeyValue("Name", 1)]
        [KeyValue("IsHighSampling", false)]
        Trend,
        [KeyValue("Name", 2)]
        [KeyValue("IsHighSampling", true)]
        HighSampling,
        [KeyValue("Name", 3)]
        [KeyValue("IsHighSampling", true)]
        HighSamplingCsv
    }
}
