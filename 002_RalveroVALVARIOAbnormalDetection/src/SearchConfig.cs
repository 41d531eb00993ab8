using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    /// <summary>How the processes to learn from are taken.</summary>
    public class SearchConfig : ConfigBase
    {
        /// <summary>A process is cut into one item an hour.</summary>
        public bool CanDividByHour { get; set; }

        IniFlow<SearchConfig> Flow => new IniFlow<SearchConfig>(this)
        {
            { x => x.CanDividByHour, false },
        };

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
