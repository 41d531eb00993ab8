using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.NcLib
{
    /// <summary>
    /// NCライブラリプラグインのベース
    /// </summary>
    public abstract class NcLibBase : PluginBase
    {
    }
}
