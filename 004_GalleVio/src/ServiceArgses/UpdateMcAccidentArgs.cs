/*
 * Pairs an accident with the state it is to have after an update. The three factory methods choose
 * that state: Started, Complete, or the state the accident already holds.
 */
using GalleVio.AzureDb;
using GalleVio.McAccidentStatus;

namespace GalleVio.ServiceArgses
{
    public class UpdateMcAccidentArgs
    {
        public McAccident Accident { get; set; }
        /// <summary> The state the accident is to have after the update. </summary>
        public McAccidentState State { get; set; }

        public static UpdateMcAccidentArgs ForStart(McAccident accident) => new UpdateMcAccidentArgs { Accident = accident, State = McAccidentState.Started };
        /// <summary>
        /// Copies State from the accident itself, so the update keeps whatever state the caller
        /// already set on it.
        /// </summary>
        public static UpdateMcAccidentArgs ForUpdateState(McAccident accident) => new UpdateMcAccidentArgs { Accident = accident, State = accident.State };
        public static UpdateMcAccidentArgs ForComplete(McAccident accident) => new UpdateMcAccidentArgs { Accident = accident, State = McAccidentState.Complete };
    }
}
