using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMV.Configs
{
    /// <summary>The automatic export of the histories: whether it runs, which kinds and where to.</summary>
    public class HistoryExportConfig : ConfigBase
    {
        private IniFlow<HistoryExportConfig> Flow { get; }

        public bool Enabled { get; set; }

        /// <summary>The MessageType names of the histories that are exported.</summary>
        public List<string> Types { get; set; } = new List<string>();

        public string Folder { get; set; } = "";

        public HistoryExportConfig()
        {
            Flow = new IniFlow<HistoryExportConfig>(this);
            Flow.Add(x => x.Enabled, false);
            Flow.Add(x => x.Types, () => new List<string>());
            Flow.Add(x => x.Folder, "");
        }

        /// <summary>Takes over only what is switched on, and which kinds.</summary>
        public void CopyEnableInfo(HistoryExportConfig src)
        {
            Enabled = src.Enabled;
            Types = src.Types.ToList();
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
