/*
 * GetAll returns every ProgramEvaluationCategory value as a list through EnumMixIn.
 */
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace GalleVio.ProgramEvaluations
{
    public static class ProgramEvaluationCategoryMixIn
    {
        public static List<ProgramEvaluationCategory> GetAll() => EnumMixIn.GetAll<ProgramEvaluationCategory>();
    }
}
