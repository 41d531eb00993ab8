namespace GalleVio.AzureDb
{
    /// <summary>A recorded cutting condition (the tool and the machined diameter; null where not known).</summary>
    public class CuttingCondition2
    {
        public double? ToolDiameter { get; set; }
        public int? CutterCount { get; set; }
        public double? ProcessingDiameterMax { get; set; }
    }
}
