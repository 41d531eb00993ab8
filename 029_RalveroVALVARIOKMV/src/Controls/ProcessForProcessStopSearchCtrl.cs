using GalleVio.AzureDb.SearchConditions;
using System;

namespace Ralvero.VALVARIO.KMV.Controls
{
    /// <summary>Holds the condition on one process around a stop (next, previous, the one before that).</summary>
    public class ProcessForProcessStopSearchCtrl : CheckablePanel
    {
        private ProcessForProcessStopSearchCondition config;

        public bool IsPlacedOnNonMainForm { get; set; }

        public void SetConfig(ProcessForProcessStopSearchCondition config, DateTime fromDate)
        {
            this.config = config;
        }

        public ProcessForProcessStopSearchCondition GetConfig() => config;
    }
}
