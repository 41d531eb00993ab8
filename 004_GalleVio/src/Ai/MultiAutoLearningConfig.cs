using System.Collections.Generic;
using Ralvero.Common.Data;

namespace GalleVio.Ai
{
    /// <summary>
    /// The auto learning of a learning result (Id, DisplayName) on other machines: the machines shown
    /// (McIds), those that learn (LearningMcIds) and the filter of the values they learn from.
    /// </summary>
    public class MultiAutoLearningConfig : ConfigBase
    {
        public string Id { get; set; } = "";
        public string DisplayName { get; set; } = "";
        public List<string> McIds { get; set; } = new List<string>();
        public List<string> LearningMcIds { get; set; } = new List<string>();
        public ValueFilterConfig ValueFilter { get; set; } = new ValueFilterConfig();

        IniFlow<MultiAutoLearningConfig> Flow
        {
            get
            {
                var flow = new IniFlow<MultiAutoLearningConfig>(this)
                {
                    { x => x.Id, "" },
                    { x => x.DisplayName, "" },
                    { x => x.McIds, new List<string>() },
                    { x => x.LearningMcIds, new List<string>() },
                };
                flow.AddChildConfig(() => ValueFilter, "ValueFilter");
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
