/*
 * Keeps a list of IDs as one comma-joined string. That string is the only value Flow registers
 * beyond the base fields. The constructor sets TargetType to MachineInfo.
 */
using Ralvero.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Ralvero.VALVARIO.KMLib.ShareConfigs
{
    public class MachineInfoShareConfig : DataShareConfigBase
    {
        public List<string> McIds
        {
            get
            {
                // Each get builds a new list, so adding to the returned list does not change what
                // is saved; assign a list back instead. "A,,B" gives A and B because empty entries
                // are dropped.
                return _McIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            set
            {
                // Setting null stores an empty string. An ID that contains a comma comes back as
                // two IDs.
                _McIds = value?.JoinStr(",") ?? "";
            }
        }

        private string _McIds = "";

        public MachineInfoShareConfig()
        {
            TargetType = TargetFormType.MachineInfo;
        }

        IniFlow<MachineInfoShareConfig> Flow
        {
            get
            {
                var ret = new IniFlow<MachineInfoShareConfig>(this);
                // The private joined string is registered, not the list.
                ret.Add(x => x._McIds, "");
                return ret;
            }
        }

        protected override bool ReadInner(IniBase ini)
        {
            if (!base.ReadInner(ini)) return false;

            return Flow.Read(ini);
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (!base.WriteInner(ini, all)) return false;

            return Flow.Write(ini, all);
        }
    }
}
