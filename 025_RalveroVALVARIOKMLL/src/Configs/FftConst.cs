using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLL.Configs
{
    /// <summary>
    /// FFT入力モード
    /// </summary>
    public enum FftInputMode
    {
        /// <summary>
        /// CSV
        /// </summary>
        [KeyValue("Name", 2)]
        Csv,

        /// <summary>
        /// VT-IEPE2G05
        /// </summary>
        [KeyValue("Name", 3)]
        VtIepe2G05,
    }

    /// <summary>
    /// FFT選択範囲の計測種別
    /// </summary>
    public enum FftSelectRangeMeasType
    {
        /// <summary>
        /// 最大値
        /// </summary>
        [KeyValue("Name", 5)]
        Max,

        /// <summary>
        /// 平均値
        /// </summary>
        [KeyValue("Name", 6)]
        Avg,
    }
}
