/*
 * Generic IO configuration base holding signals keyed by string; it validates the configuration by
 * calling Validate on each signal.
 */
using System.Collections.Generic;

namespace GalleVio.SqlServerModel
{
    public abstract class TransferRobotMcIoConfigBase<TValue> : TransferRobotMcIoConfigBase where TValue : TransferRobotSignalBase
    {
        /// <summary>
        /// Starts empty, so Validate checks nothing until signals are added.
        /// </summary>
        public Dictionary<string, TValue> Signals { get; set; } = new Dictionary<string, TValue>();

        public override void Validate()
        {
            foreach (var item in Signals.Values)
            {
                item.Validate();
            }
        }
    }
}
