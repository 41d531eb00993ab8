/*
 * Stores a transfer link's settings through an IniFlow: the plain values first, then one section
 * per machine. Reading replaces McConfigs with entries built from the ids in TargetMcIds, and
 * writing saves every McConfigs entry. GetValidOrderMcIds keeps the link's order but drops
 * machines that lack an enabled setting.
 */
using Ralvero.Common.Data;
using System.Collections.Generic;
using System.Linq;

namespace GalleVio.SqlServerModel
{
    /// <summary>The settings of a transfer link: its machines in order, each machine's settings, and the robot's timings [min].</summary>
    public class TransferLinkInfoConfig : ConfigBase
    {
        /// <summary>
        /// Example for GetValidOrderMcIds: with A, B and C here, A enabled, C disabled and B absent
        /// from McConfigs, it returns only A.
        /// </summary>
        public List<string> TargetMcIds { get; set; } = new List<string>();
        public Dictionary<string, TransferLinkMcConfig> McConfigs { get; set; } = new Dictionary<string, TransferLinkMcConfig>();
        public TransferRoboRunOrderType RunOrderType { get; set; }
        public double StandbyTimeoutMin { get; set; }
        public double OutStopForecastMin { get; set; }
        public double PreMovementMinForStop { get; set; }

        /// <summary>The machines of the link, in order, that the robot serves.</summary>
        public List<string> GetValidOrderMcIds() => TargetMcIds.Where(x => McConfigs.TryGetValue(x, out var c) && c.IsEnable).ToList();

        IniFlow<TransferLinkInfoConfig> Flow
        {
            get
            {
                var flow = new IniFlow<TransferLinkInfoConfig>(this);
                flow.Add(x => x.TargetMcIds, new List<string>());
                flow.Add(x => x.RunOrderType, TransferRoboRunOrderType.Normal);
                flow.Add(x => x.StandbyTimeoutMin, 0.0);
                flow.Add(x => x.OutStopForecastMin, 0.0);
                flow.Add(x => x.PreMovementMinForStop, 0.0);
                // One section per machine of the link.
                flow.AddRead(() => McConfigs = TargetMcIds.Distinct().ToDictionary(x => x, x =>
                {
                    // Because of the Distinct above, a repeated id cannot make ToDictionary throw.
                    // Each id gets a fresh setting filled from its own section, such as
                    // McConfigs.M1.
                    var c = new TransferLinkMcConfig();
                    c.ReadChild(flow.Ini, $"McConfigs.{x}");
                    return c;
                }));
                // Writes a section for each McConfigs entry, whichever ids it holds; reading
                // builds entries only for ids in TargetMcIds.
                flow.AddWrite(() => McConfigs.ToList().ForEach(x => x.Value.WriteChild(flow.Ini, flow.All, $"McConfigs.{x.Key}")));
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
