/*
 * Reads and writes the FANUC process-end macro settings as a flag, a count and one indexed
 * MacroName/MacroNum pair per entry. WriteInner writes the count and the same index keys that
 * ReadInner reads, so a write followed by a read restores the list.
 */
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KML.Configs
{
    /// <summary>
    /// FANUC機の設定 (the members the process-end macro sending reads)
    /// </summary>
    public class FanucConfig : ConfigBase
    {
        /// <summary>
        /// 工程完了時マクロ送信
        /// </summary>
        public bool ProcessEndSendMacroEnabled { get; set; }

        public List<ProcessEndMacroConfig> ProcessEndMacroInfos { get; set; } = new List<ProcessEndMacroConfig>();

        protected override bool ReadInner(IniBase ini)
        {
            ProcessEndSendMacroEnabled = ini.GetValue(nameof(ProcessEndSendMacroEnabled), false);
            // A missing count reads as 0 and gives an empty list; a count of 2 reads the keys
            // ProcessEndMacro0.* and ProcessEndMacro1.*.
            var count = ini.GetValue("ProcessEndMacroCount", 0);
            // The list is replaced, so entries from an earlier read do not remain.
            ProcessEndMacroInfos = Enumerable.Range(0, count).Select(i => new ProcessEndMacroConfig
            {
                MacroName = ini.GetValue($"ProcessEndMacro{i}.MacroName", ""),
                MacroNum = ini.GetValue($"ProcessEndMacro{i}.MacroNum", 0),
            }).ToList();
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            ini.SetValue(nameof(ProcessEndSendMacroEnabled), ProcessEndSendMacroEnabled);
            // Keys of higher indices left by an earlier, longer list stay in the file but are not
            // read, because the count bounds the read.
            ini.SetValue("ProcessEndMacroCount", ProcessEndMacroInfos.Count);
            for (int i = 0; i < ProcessEndMacroInfos.Count; i++)
            {
                ini.SetValue($"ProcessEndMacro{i}.MacroName", ProcessEndMacroInfos[i].MacroName);
                ini.SetValue($"ProcessEndMacro{i}.MacroNum", ProcessEndMacroInfos[i].MacroNum);
            }
            return true;
        }
    }

    /// <summary>
    /// 工程完了時に送るマクロ変数
    /// </summary>
    public class ProcessEndMacroConfig
    {
        public string MacroName { get; set; } = "";
        /// <summary>
        /// Zero, the default and the value read for a missing key, makes IsValid false.
        /// </summary>
        public int MacroNum { get; set; }

        /// <summary>A macro number is set.</summary>
        public bool IsValid() => MacroNum > 0;
    }
}
