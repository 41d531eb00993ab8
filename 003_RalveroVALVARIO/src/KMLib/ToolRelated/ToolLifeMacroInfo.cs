/*
 * Stores which life value type the tool-life macro link uses, persisted under the key ValueType,
 * and asks the tool for its used life in that type.
 */
using GalleVio.Enums;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    /// <summary>
    /// 工具寿命・マクロ連動情報 (which life value the macro link counts)
    /// </summary>
    public class ToolLifeMacroInfo : ConfigBase
    {
        /// <summary>
        /// Only WorkNumber and UsedTime count as valid for the link; NonValidInfo is true for any
        /// other type.
        /// </summary>
        public ToolChangeValueType ValueType { get; set; } = ToolChangeValueType.WorkNumber;

        /// <summary>マクロ連動に使えない種別なら True</summary>
        public bool NonValidInfo => ValueType != ToolChangeValueType.WorkNumber && ValueType != ToolChangeValueType.UsedTime;

        /// <summary>連動種別での使用量</summary>
        public double GetUsedLife(Tool tool) => tool.GetToolLifeValueForMacroLink(ValueType);

        protected override bool ReadInner(IniBase ini)
        {
            ValueType = ini.GetValue("ValueType", ToolChangeValueType.WorkNumber);
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            ini.SetValue("ValueType", ValueType);
            return true;
        }
    }
}
