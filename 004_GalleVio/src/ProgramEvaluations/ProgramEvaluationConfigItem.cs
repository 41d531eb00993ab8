using Ralvero.Common.Data;
using System;
using System.Collections.Generic;

namespace GalleVio.ProgramEvaluations
{
    /// <summary>
    /// One evaluation item: what it looks at (keywords), how it scores (ScoreExpression over the values
    /// the item collects) and how much the score counts within its category (Weight).
    /// </summary>
    public abstract class ProgramEvaluationConfigItem : ConfigBase
    {
        public abstract ProgramEvaluationMode Mode { get; }

        public Guid Id { get; set; }
        public ProgramEvaluationCategory Category { get; set; }
        public ProgramEvaluationFeature? Feature { get; set; }
        public LanguageSet<string> Summary { get; set; } = new LanguageSet<string>("");
        public List<LanguageSet<string>> Keywords { get; } = new List<LanguageSet<string>>();
        public string ScoreExpression { get; set; } = "";
        public LanguageSet<string> Detail { get; set; } = new LanguageSet<string>("");
        public double Weight { get; set; }

        protected virtual IniFlow<ProgramEvaluationConfigItem> Flow
        {
            get
            {
                var flow = new IniFlow<ProgramEvaluationConfigItem>(this);
                flow.Add(x => x.Id, Guid.Empty);
                flow.Add(x => x.Category, ProgramEvaluationCategory.CycleTime);
                flow.Add(x => x.Feature, (ProgramEvaluationFeature?)null);
                flow.Add(x => x.Summary, new LanguageSet<string>(""));
                flow.AddList(Keywords, nameof(Keywords));
                flow.Add(x => x.ScoreExpression, "");
                flow.Add(x => x.Detail, new LanguageSet<string>(""));
                flow.Add(x => x.Weight, 0.0);
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }

    /// <summary>Scores values the evaluation already holds (cycle time, comments ...).</summary>
    public class ProgramEvaluationConfigItemOfInfo : ProgramEvaluationConfigItem
    {
        public override ProgramEvaluationMode Mode => ProgramEvaluationMode.Info;
    }

    /// <summary>Scores the welding conditions the program defines and uses (Count, UsedCount).</summary>
    public class ProgramEvaluationConfigItemOfWeldingConditionCount : ProgramEvaluationConfigItem
    {
        public override ProgramEvaluationMode Mode => ProgramEvaluationMode.WeldingConditionCount;
    }

    /// <summary>Scores program rows that match job patterns: Count{n}, Time{n} and RowStrs{n} per pattern, in the order of Items.</summary>
    public class ProgramEvaluationConfigItemOfJobCount : ProgramEvaluationConfigItem
    {
        public override ProgramEvaluationMode Mode => ProgramEvaluationMode.JobCount;

        public List<ProgramEvaluationJobCountConfig> Items { get; } = new List<ProgramEvaluationJobCountConfig>();

        protected override IniFlow<ProgramEvaluationConfigItem> Flow
        {
            get
            {
                var flow = base.Flow;
                flow.AddConfigList(Items, nameof(Items));
                return flow;
            }
        }
    }
}
