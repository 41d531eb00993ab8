/*
 * Named looks for a KmDataGridView; its VisualStyle setter acts only on Flat and Alternateness.
 */
namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary> KmDataGridView の見た目 </summary>
    public enum DataGridViewVisualStyle
    {
        Plain,
        Flat,
        List,
        Alternateness,
        Helm,
        IxberiaStandard,
        IxberiaBlue,
    }
}
