using Ralvero.Common;
using Ralvero.Common.Data;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace GalleVio.ProgramEvaluations
{
    /// <summary>
    /// The welder's KOM-MICS functions as program-evaluation features. A feature is used when the
    /// program holds its function row "KOM-MICS 機能[job]" (the keywords of the welder config's
    /// registration items); each scores like the config's other "applied or not" items, and all
    /// share the Feature category's weight of 1.0 equally.
    /// </summary>
    public static class ProgramEvaluationFeatureMixIn
    {
        static EnumInfo<ProgramEvaluationFeature> Info { get; } = new EnumInfo<ProgramEvaluationFeature>();

        public static List<ProgramEvaluationFeature> GetAll() => Info.GetAll();

        public static string Name(this ProgramEvaluationFeature feature, string language) => Info[feature].GetName(language);

        /// <summary>The job name in the function row; "***" stands for the retry number.</summary>
        static string JobName(this ProgramEvaluationFeature feature) => feature.Switch()
            .Case(ProgramEvaluationFeature.WireCut, "WireCut")
            .Case(ProgramEvaluationFeature.Cleaner, "Cleaner")
            .Case(ProgramEvaluationFeature.TipChange, "TipChange")
            .Case(ProgramEvaluationFeature.GasCheck, "GasCheck")
            .Case(ProgramEvaluationFeature.InterruptRetry, "Retry***")
            .Exception();

        public static List<string> PatternKeywords(this ProgramEvaluationFeature feature) => new List<string> { $"||KOM-MICS 機能[{feature.JobName()}]||" };

        /// <summary>One pattern, so the feature's rows are Count0/RowStrs0.</summary>
        public static List<ProgramEvaluationJobCountConfig> CreateJobCountConfigs(this ProgramEvaluationFeature feature) => new List<ProgramEvaluationJobCountConfig>
        {
            new ProgramEvaluationJobCountConfig($"||KOM-MICS 機能\\[{Regex.Escape(feature.JobName()).Replace("\\*\\*\\*", "[0-9]+")}\\]||"),
        };

        public static LanguageSet<string> Detail(this ProgramEvaluationFeature feature) =>
            new LanguageSet<string>(feature.Name("JP") + " : {Count0}   {RowStrs0}", feature.Name("EN") + " : {Count0}   {RowStrs0}");

        public static string ScoreExpression(this ProgramEvaluationFeature feature) => "If[{Count0}>=1,100,0]";

        public static double Weight(this ProgramEvaluationFeature feature) => 1.0 / GetAll().Count;
    }
}
