/*
 * Maps a named high-speed sampling setting. Its Detail is saved in the same ini as a child section
 * called Detail.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using GalleVio.HighSampling;
using Ralvero.Common.Data;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class HighSpeedSamplingSetting : PropertiesConfigBase
    {
        [Column] public string Id { get; set; }
        [Column] public string SettingName { get; set; }
        public HighSpeedSamplingDetail Detail { get; } = new HighSpeedSamplingDetail();

        /// <summary>
        /// Detail is read only after the base properties are read successfully. The &amp;&amp;
        /// stops at the first false and returns it, and writing follows the same order.
        /// </summary>
        protected override bool ReadInner(IniBase ini) => base.ReadInner(ini) && Detail.ReadChild(ini, nameof(Detail));

        protected override bool WriteInner(IniBase ini, bool all) => base.WriteInner(ini, all) && Detail.WriteChild(ini, all, nameof(Detail));
    }
}
