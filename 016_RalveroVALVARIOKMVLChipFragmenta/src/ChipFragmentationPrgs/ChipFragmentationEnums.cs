namespace Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs
{
    /// <summary>Spindle command: fixed rpm (G97) or constant surface speed (G96).</summary>
    public enum RotationType
    {
        Rpm,
        SurfaceSpeed,
    }

    /// <summary>The axes the tool is vibrated along.</summary>
    public enum ChipFragAxisType
    {
        X,
        Y,
        Z,
        XZ,
        Other,
    }
}
