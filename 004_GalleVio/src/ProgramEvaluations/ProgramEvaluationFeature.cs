namespace GalleVio.ProgramEvaluations
{
    public enum ProgramEvaluationFeature
    {
        WireCut,
        Cleaner,
        TipChange,
        GasCheck,
        InterruptRetry,
        ChipChange,
    }
}
