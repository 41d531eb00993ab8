namespace Ralvero.VALVARIO.KMV.DataSources
{
    /// <summary>Ties the base attribute to the viewer's resource strings.</summary>
    public sealed class GridDisplayAttribute : GridDisplayAttributeBase
    {
        protected override Common.ResString ResString => Program.ResStr;
    }
}
