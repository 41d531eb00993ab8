/*
 * Stores the selected IDs as a single comma-joined string, which Flow reads and writes after the
 * base fields. The constructor sets TargetType to RealtimeOperatingStatus.
 */
using Ralvero.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Ralvero.VALVARIO.KMLib.ShareConfigs
{
    public class RealtimeOperatingStatusShareConfig : DataShareConfigBase
    {
        public List<string> McIds
        {
            get
            {
                // The list is rebuilt from the string on every get, dropping empty pieces. For
                // example, ",X,,Y" yields X and Y.
                return _McIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            set
            {
                // Null becomes an empty string, so the getter never splits null.
                _McIds = value?.JoinStr(",") ?? "";
            }
        }

        private string _McIds = "";

        public RealtimeOperatingStatusShareConfig()
        {
            TargetType = TargetFormType.RealtimeOperatingStatus;
        }

        IniFlow<RealtimeOperatingStatusShareConfig> Flow
        {
            get
            {
                var ret = new IniFlow<RealtimeOperatingStatusShareConfig>(this);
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
