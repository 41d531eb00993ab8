/*
 * Adds a single Url text value to the base settings. The base values are read or written first,
 * and Url is only handled if that step succeeds.
 */
using System.Xml.Serialization;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.ShareConfigs
{
    public class BbsShareConfig : DataShareConfigBase
    {
        public string Url { get; set; }

        /// <summary>
        /// If the base read returns false, this returns false before Url is assigned. Otherwise Url
        /// is read with an empty-string fallback.
        /// </summary>
        protected override bool ReadInner(IniBase ini)
        {
            if (!base.ReadInner(ini)) return false;

            Url = ini.GetValue<string>(nameof(Url), "");
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (!base.WriteInner(ini, all)) return false;

            ini.SetValue(nameof(Url), Url);
            return true;
        }

        public override void Validate()
        {
        }
    }
}
