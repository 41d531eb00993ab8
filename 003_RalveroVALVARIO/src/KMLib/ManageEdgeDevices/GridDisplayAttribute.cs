/*
 * Supplies the inherited grid display attribute with App.ResStr as its resource strings.
 */
namespace Ralvero.VALVARIO.KMLib.ManageEdgeDevices
{
    public sealed class GridDisplayAttribute : KMV.DataSources.GridDisplayAttributeBase
    {
        protected override Common.ResString ResString { get => App.ResStr; }
    }
}
