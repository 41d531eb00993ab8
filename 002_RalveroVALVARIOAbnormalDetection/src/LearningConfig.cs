/*
 * Holds the settings a learning is made with and persists them to an INI store through a
 * field-by-field flow. Reading and writing both go through the same Flow table, so only a property
 * listed there is stored; PrgSpans has no entry.
 */
using System.Collections.Generic;
using GalleVio;
using GalleVio.Ai;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    /// <summary>
    /// 学習設定: where the items come from, their channels (columns), which items are OK and which NG
    /// (by LearningItem.Key), and the program spans taken from the item PrgSpansItemKey.
    /// </summary>
    public class LearningConfig : ConfigBase
    {
        public LearningSrcDataType SrcDataType { get; set; }

        public MachineMajorType MajorType { get; set; }

        public string CalculationName { get; set; } = "";

        public List<string> ColNames { get; set; } = new List<string>();

        /// <summary>
        /// Derived from ColNames, so it follows any change to the list and is not stored.
        /// </summary>
        public int ColCount => ColNames.Count;

        public List<string> OkItemKeys { get; set; } = new List<string>();

        public List<string> NgItemKeys { get; set; } = new List<string>();

        public string PrgSpansItemKey { get; set; } = "";

        public List<AiPrgSpan> PrgSpans { get; set; } = new List<AiPrgSpan>();

        /// <summary>
        /// A null from ValueOrDefault becomes an empty string, so callers never get null.
        /// </summary>
        public string GetColName(int index) => ColNames.ValueOrDefault(index) ?? "";

        /// <summary>
        /// Linear search of OkItemKeys; a key found in neither list gives false.
        /// </summary>
        public bool IsOkKey(string key) => OkItemKeys.Contains(key);

        /// <summary>
        /// A new flow bound to this instance is built on each access; each entry pairs a property
        /// with a default value.
        /// </summary>
        IniFlow<LearningConfig> Flow => new IniFlow<LearningConfig>(this)
        {
            { x => x.SrcDataType, LearningSrcDataType.CutResult },
            { x => x.MajorType, default(MachineMajorType) },
            { x => x.CalculationName, "" },
            { x => x.ColNames, new List<string>() },
            { x => x.OkItemKeys, new List<string>() },
            { x => x.NgItemKeys, new List<string>() },
            { x => x.PrgSpansItemKey, "" },
        };

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
