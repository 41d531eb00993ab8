/*
 * Adds extension methods that read and write one of four per-feature counters on an IWelderConfig,
 * chosen by a ProgramEvaluationFeature value. GetCount and SetCount map the same four features to
 * the same four properties, so a value written through one is read back through the other. Any
 * other feature reaches the closing Exception() call of the Switch chain.
 */
using System;

using Ralvero.Common;
using GalleVio;
using GalleVio.ProgramEvaluations;

namespace Ralvero.VALVARIO.KMLib.Welders
{
    public static class IWelderConfigMixIn
    {
        public static void SetCount(this IWelderConfig config, ProgramEvaluationFeature feature, int count) =>
            feature.Switch()
                .Case(ProgramEvaluationFeature.WireCut, () => config.WireCutCount = count)
                .Case(ProgramEvaluationFeature.Cleaner, () => config.CleanerCount = count)
                .Case(ProgramEvaluationFeature.TipChange, () => config.TipChangeCount = count)
                .Case(ProgramEvaluationFeature.GasCheck, () => config.GasCheckCount = count)
            .Exception();
        public static int GetCount(this IWelderConfig config, ProgramEvaluationFeature feature) =>
            feature.Switch()
                .Case(ProgramEvaluationFeature.WireCut, () => config.WireCutCount)
                .Case(ProgramEvaluationFeature.Cleaner, () => config.CleanerCount)
                .Case(ProgramEvaluationFeature.TipChange, () => config.TipChangeCount)
                .Case(ProgramEvaluationFeature.GasCheck, () => config.GasCheckCount)
            .Exception();
    }
}
