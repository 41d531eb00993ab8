/*
 * Maps each ImageJudgeType to item settings: a macro write switch, a macro number, and values for
 * OK, NG and not-configured outcomes. Both Items and the indexer read by type.
 */
using Ralvero.VALVARIO.KMLL.Configs;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.NcLib
{
    public interface IImageJudgeConfig
    {
        Dictionary<ImageJudgeType, IImageJudgeItemConfig> Items { get; }

        IImageJudgeItemConfig this[ImageJudgeType type] { get; }

        List<int> GetWritingMacroNos();
    }

    public interface IImageJudgeItemConfig
    {
        bool MacroWriteEnabled { get; }
        int MacroNo { get; }
        int OkMacroValue { get; }
        int NgMacroValue { get; }
        int NotConfigMacroValue { get; }
    }
}
