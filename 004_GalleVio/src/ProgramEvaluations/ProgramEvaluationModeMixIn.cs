/*
 * Maps each ProgramEvaluationMode to a new, empty config object of the matching
 * ProgramEvaluationConfigItem subclass, so callers can get the right config type for a mode
 * without branching themselves.
 */
using Ralvero.Common;
using Ralvero.VALVARIO.KMLib.Work;
using System;

namespace GalleVio.ProgramEvaluations
{
    public static class ProgramEvaluationModeMixIn
    {
        public static ProgramEvaluationConfigItem CreateConfig(this ProgramEvaluationMode mode)
        {
            return mode.Switch()
                .Case<ProgramEvaluationConfigItem>(ProgramEvaluationMode.Info, () =>
                      {
                          return new ProgramEvaluationConfigItemOfInfo();
                      })
                .Case(ProgramEvaluationMode.WeldingConditionCount, () =>
                      {
                          return new ProgramEvaluationConfigItemOfWeldingConditionCount();
                      })
                .Case(ProgramEvaluationMode.JobCount, () =>
                      {
                          return new ProgramEvaluationConfigItemOfJobCount();
                      })
                .Exception();
        }

        static Ralvero.Common.Data.EnumInfo<ProgramEvaluationMode> EnumInfo { get; } = new Ralvero.Common.Data.EnumInfo<ProgramEvaluationMode>()
        {
        };
    }
}
