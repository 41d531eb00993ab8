using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Operation
{
    /// <summary>
    /// 稼働データに付ける機械情報 (the id and name of a MachineInfoKey, copied through its ini form)
    /// </summary>
    public class MachineInfoForOperation : ConfigBase
    {
        public string McId { get; set; } = "";
        public string Name { get; set; } = "";

        protected override bool ReadInner(IniBase ini)
        {
            McId = ini.GetValue("McId", "");
            Name = ini.GetValue("Name", "");
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            ini.SetValue("McId", McId);
            ini.SetValue("Name", Name);
            return true;
        }
    }
}
