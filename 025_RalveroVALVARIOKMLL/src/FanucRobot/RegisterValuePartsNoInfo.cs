/*
 * Holds one pair from the register-value to parts-number table. Value and No are read and written
 * as INI keys through IniFlow, with empty defaults, and a pair counts as Valid only when both
 * strings are non-empty.
 */
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLL.FanucRobot
{
    public class RegisterValuePartsNoInfo : ConfigBase
	{
        private IniFlow<RegisterValuePartsNoInfo> Flow
        {
            get
            {
                var flow = new IniFlow<RegisterValuePartsNoInfo>(this);
                flow.Add(x => x.Value, "");
                flow.Add(x => x.No, "");
                return flow;
            }
        }
        public string Value {get;set;} = "";
		public string No{get;set;} = "";
		public bool Valid{get{return !this.Value.IsNullOrEmpty() && !this.No.IsNullOrEmpty();}}
        protected override bool ReadInner(IniBase ini)
        {
            return Flow.Read(ini);
        }
        protected override bool WriteInner(IniBase ini, bool all)
        {
            return Flow.Write(ini, all);
        }
		/// <summary>
		/// Copies both strings from srcInfo, so a null srcInfo throws NullReferenceException.
		/// </summary>
		public void CopyFrom(RegisterValuePartsNoInfo srcInfo)
		{
			this.Value = srcInfo.Value;
			this.No = srcInfo.No;	
		}
	}
}
