/*
 * Holds a tool's self-managed life settings and stores Enabled, LifeValueType, ConfigLifeValue and
 * LifeMeasValue in an ini section under keys named like the properties. Missing keys fall back to
 * false, WorkNumber and 0, the same values the properties start with.
 */
using GalleVio.Enums;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    /// <summary>
    /// 工具寿命・自動管理情報 (life values the machine manages itself)
    /// </summary>
    public class ToolAutoManageInfo : ConfigBase
    {
        public bool Enabled { get; set; }
        public ToolChangeValueType LifeValueType { get; set; } = ToolChangeValueType.WorkNumber;
        public double ConfigLifeValue { get; set; }
        public double LifeMeasValue { get; set; }
        public double RemainingLifeValue { get; set; }

        /// <summary>
        /// Always returns true, whichever keys the ini lacks.
        /// </summary>
        protected override bool ReadInner(IniBase ini)
        {
            Enabled = ini.GetValue("Enabled", false);
            LifeValueType = ini.GetValue("LifeValueType", ToolChangeValueType.WorkNumber);
            ConfigLifeValue = ini.GetValue("ConfigLifeValue", 0d);
            LifeMeasValue = ini.GetValue("LifeMeasValue", 0d);
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            ini.SetValue("Enabled", Enabled);
            ini.SetValue("LifeValueType", LifeValueType);
            ini.SetValue("ConfigLifeValue", ConfigLifeValue);
            ini.SetValue("LifeMeasValue", LifeMeasValue);
            return true;
        }
    }
}
