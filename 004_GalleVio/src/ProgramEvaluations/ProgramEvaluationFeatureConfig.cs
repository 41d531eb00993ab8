namespace GalleVio.ProgramEvaluations
{
    /// <summary>The feature settings of the program evaluation (kept as a child section of the config).</summary>
    public class ProgramEvaluationFeatureConfig : PropertiesConfigBase
    {
    }
}
