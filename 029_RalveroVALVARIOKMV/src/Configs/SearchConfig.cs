using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMV.Configs
{
    /// <summary>The history search settings.</summary>
    public class SearchConfig : ConfigBase
    {
        private IniFlow<SearchConfig> Flow { get; }

        /// <summary>Rows shown on one page of the history search.</summary>
        public int MaxDisplayRowNum { get; set; } = 100;

        public SearchConfig()
        {
            Flow = new IniFlow<SearchConfig>(this);
            Flow.Add(x => x.MaxDisplayRowNum, 100);
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
