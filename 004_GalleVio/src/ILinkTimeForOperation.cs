/*
 * A span with its worker-link working time and operational loss, all read-only.
 */
using System;

namespace GalleVio
{
    /// <summary>作業者連携の時間 (稼働ログへ書く)。</summary>
    public interface ILinkTimeForOperation
    {
        DateTime StartDate { get; }
        DateTime EndDate { get; }
        float WorkerLinkWorkingTime { get; }
        float WorkerLinkOperationalLoss { get; }
    }
}
