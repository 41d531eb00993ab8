using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances
{
    public static class McInspectionsStateMixIn
    {
        public static bool IsCompleted(this McInspectionsState state) => state == McInspectionsState.Completed;

        static bool IsStarted(McInspectionsState state) =>
            state == McInspectionsState.Completed || state == McInspectionsState.AllStarted || state == McInspectionsState.PartiallyStaretd;

        /// <summary>
        /// The state of a cell's inspections together: None without any, Abnormal if one is, Completed if all
        /// are, AllStarted if all are started, PartiallyStaretd if some are, else Scheduled.
        /// </summary>
        public static McInspectionsState GetTotalState(this List<McInspectionsState> states)
        {
            if (states.Count == 0) return McInspectionsState.None;
            if (states.Contains(McInspectionsState.Abnormal)) return McInspectionsState.Abnormal;
            if (states.All(IsCompleted)) return McInspectionsState.Completed;
            if (states.All(IsStarted)) return McInspectionsState.AllStarted;
            if (states.Any(IsStarted)) return McInspectionsState.PartiallyStaretd;
            return McInspectionsState.Scheduled;
        }
    }
}
