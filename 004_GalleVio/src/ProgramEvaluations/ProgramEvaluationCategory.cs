/*
 * Four evaluation categories, CycleTime (0) through Comment (3).
 */
namespace GalleVio.ProgramEvaluations
{
    public enum ProgramEvaluationCategory
    {
        CycleTime,
        Prg,
        Feature,
        Comment,
    }
}
