namespace GalleVio.ProgramEvaluations
{
    public enum ProgramEvaluationFeature
    {
        WireCut,
        Cleaner,
        TipChange,
        GasCheck,
        InterruptRetry,
        /// <summary>The tip change under the name the welder config's registration item gives it (its count is TipChangeCount).</summary>
        ChipChange = TipChange,
    }
}
