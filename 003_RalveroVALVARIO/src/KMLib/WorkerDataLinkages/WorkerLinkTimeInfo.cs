using System;
using GalleVio;

namespace Ralvero.VALVARIO.KMLib.WorkerDataLinkages
{
    /// <summary>
    /// 作業者連携の時間 (one stop or pause span with the worker's working and loss time)
    /// </summary>
    public class WorkerLinkTimeInfo : ILinkTimeForOperation
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public float WorkerLinkWorkingTime { get; set; }
        public float WorkerLinkOperationalLoss { get; set; }
    }
}
