namespace GalleVio.Ai
{
    /// <summary>How a simulated NG item was made from an OK one (only None is named in the tree).</summary>
    public enum AiSimulatedNgType
    {
        None,
    }
}
