namespace GalleVio.ProgramEvaluations
{
    /// <summary>The evaluation a path result keeps as its config string (PathResult.ProgramEvaluationResultStr).</summary>
    public class ProgramEvaluationResult : PropertiesConfigBase
    {
    }
}
