using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    /// <summary>設定 (the plug-in keeps its projects on the server; it has no settings of its own yet).</summary>
    public class Config : ConfigBase
    {
        protected override bool ReadInner(IniBase ini) => true;

        protected override bool WriteInner(IniBase ini, bool all) => true;
    }
}
