/*
 * Reads and writes the plug-in settings; McIds are joined with commas and split back with empty
 * parts dropped, so "M1,,M2" gives [M1, M2] and an empty value an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.RemoteCameraPlugin
{
    public class Config : ConfigBase
    {
        /// <summary>The machines whose image judgements were edited, kept as one comma-separated value.</summary>
        public List<string> McIds { get; } = new List<string>();

        protected override bool ReadInner(IniBase ini)
        {
            // Cleared first so a reread replaces the list.
            McIds.Clear();
            McIds.AddRange(ini.GetValue(nameof(McIds), "").Split(',').Where(x => x.Length > 0));
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            ini.SetValue(nameof(McIds), string.Join(",", McIds));
            return true;
        }
    }
}
