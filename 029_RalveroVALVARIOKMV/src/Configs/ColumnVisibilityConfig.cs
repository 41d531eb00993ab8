using GalleVio.AzureDb;
using Ralvero.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMV.Configs
{
    /// <summary>The grid columns shown for each kind of history record, by property name.</summary>
    public class ColumnVisibilityConfig : ConfigBase
    {
        public Dictionary<MessageType, HashSet<string>> DisplayInfo { get; set; } = NewDisplayInfo();

        /// <summary>A set for each kind the history search shows (it fills an empty one with the kind's columns).</summary>
        static Dictionary<MessageType, HashSet<string>> NewDisplayInfo() => MessageTypeMixIn.GetSupported().ToDictionary(x => x, x => new HashSet<string>());

        /// <summary>The kinds are listed under "Types", the columns of each under its name.</summary>
        protected override bool ReadInner(IniBase ini)
        {
            DisplayInfo = NewDisplayInfo();
            foreach (var name in ini.GetValue("Types", new List<string>()))
            {
                if (Enum.TryParse(name, out MessageType type))
                    DisplayInfo[type] = new HashSet<string>(ini.GetValue(name, new List<string>()));
            }
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            ini.SetValue("Types", DisplayInfo.Keys.Select(x => x.ToString()).ToList());
            foreach (var item in DisplayInfo)
                ini.SetValue(item.Key.ToString(), item.Value.ToList());
            return true;
        }
    }
}
