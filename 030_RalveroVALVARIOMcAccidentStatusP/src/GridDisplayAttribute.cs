using Ralvero.VALVARIO.KMV.DataSources;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin
{
    /// <summary>Ties the base attribute to this plug-in's resource strings.</summary>
    public sealed class GridDisplayAttribute : GridDisplayAttributeBase
    {
        protected override Common.ResString ResString => ViewerPlugin.ResStr;
    }
}
