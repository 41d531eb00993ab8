namespace Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs
{
    /// <summary>Unit of the F word: per revolution (G95/G99) or per minute (G94/G98).</summary>
    public enum FeedUnitType
    {
        PerRev,
        PerMin,
    }
}
