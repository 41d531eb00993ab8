using System;

namespace Ralvero.VALVARIO.KMLib.Operation
{
    /// <summary>
    /// 高速サンプリング計測の記録 (which condition was measured when, for a cut)
    /// </summary>
    public class OperationHighSamplingMeasInfo
    {
        public DateTime CutBeginDate { get; set; }
        public string CondId { get; set; } = "";
        public DateTime MeasDateTime { get; set; }
    }
}
