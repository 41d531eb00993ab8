using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Configs
{
    /// <summary>
    /// プロキシ設定 (handed to the logger plug-ins; no member is read yet)
    /// </summary>
    public class ProxyConfig : ConfigBase
    {
        protected override bool ReadInner(IniBase ini) => true;

        protected override bool WriteInner(IniBase ini, bool all) => true;
    }
}
