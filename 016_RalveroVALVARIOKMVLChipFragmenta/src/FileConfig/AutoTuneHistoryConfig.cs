using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMVL.FileConfig
{
    /// <summary>History of the auto-tune runs, kept as a child section of the plug-in config.</summary>
    public class AutoTuneHistoryConfig : ConfigBase
    {
        protected override bool ReadInner(IniBase ini) => true;

        protected override bool WriteInner(IniBase ini, bool all) => true;
    }
}
