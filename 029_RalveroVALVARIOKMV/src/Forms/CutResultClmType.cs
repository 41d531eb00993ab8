namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>The columns of a cut result line the debug form reads (their numbers: CutResultClmMixin).</summary>
    internal enum CutResultClmType
    {
        Year,
        Operation,
        ToolNo,
        CutForce,
    }
}
