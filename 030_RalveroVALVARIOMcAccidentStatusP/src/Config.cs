/*
 * Stores the accident list's search condition and column visibility in the plug-in's ini. Every
 * read clears the visibility map and fills it again.
 */
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using GalleVio.AzureDb.SearchConditions;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin
{
    public class Config : ConfigBase
    {
        public McAccidentSearchCondition SearchCondition { get; } = new McAccidentSearchCondition();

        /// <summary>Column name to visible, kept as one "name:1;name:0" value.</summary>
        public Dictionary<string, bool> AccidentClmVisibles { get; } = new Dictionary<string, bool>();

        protected override bool ReadInner(IniBase ini)
        {
            AccidentClmVisibles.Clear();
            // The name is the text before the last ':', and it is visible only when the pair ends
            // in ":1". For example, "No:1;Place:0;x" gives No true and Place false, and drops x. A
            // repeated name keeps its last value.
            foreach (var pair in ini.GetValue(nameof(AccidentClmVisibles), "").Split(';').Where(x => x.Contains(':')))
                AccidentClmVisibles[pair.Substring(0, pair.LastIndexOf(':'))] = pair.EndsWith(":1");
            return SearchCondition.ReadChild(ini, nameof(SearchCondition));
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            ini.SetValue(nameof(AccidentClmVisibles), string.Join(";", AccidentClmVisibles.Select(x => x.Key + ":" + (x.Value ? 1 : 0))));
            return SearchCondition.WriteChild(ini, all, nameof(SearchCondition));
        }
    }
}
