namespace GalleVio.AzureDb
{
    /// <summary>Aggregate units (AggregateSearchCondition.SelectedAggregateType, the factory comparison's search).</summary>
    public enum AggregateType
    {
        Unknown,
        Daily,
        Weekly,
        Monthly,
        Min15,
        syain,
    }
}
