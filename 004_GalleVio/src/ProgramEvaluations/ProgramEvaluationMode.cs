/*
 * Lists three evaluation modes: info, welding condition count and job count.
 */
namespace GalleVio.ProgramEvaluations
{
    public enum ProgramEvaluationMode
    {
        Info,
        WeldingConditionCount,
        JobCount,
    }
}
