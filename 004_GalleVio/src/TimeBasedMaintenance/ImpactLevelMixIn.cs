using System;
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace GalleVio.TimeBasedMaintenance
{
    public static class ImpactLevelMixIn
    {
        static readonly EnumInfo<ImpactLevel> Info = new EnumInfo<ImpactLevel>(PipeApp.ResStr, nameof(ImpactLevel));

        public static List<ImpactLevel> GetAll() => Info.GetAll();

        /// <summary>The display name; "" for a level not entered.</summary>
        public static string Name(this ImpactLevel level) => Enum.IsDefined(typeof(ImpactLevel), level) ? Info[level].GetName() : "";

        /// <summary>The display name followed by the level's description for accidents (its "DescriptionForAccident" text).</summary>
        public static string NameWithDescriptionForAccident(ImpactLevel level) =>
            Enum.IsDefined(typeof(ImpactLevel), level)
                ? $"{level.Name()} {Info[level].GetValue("DescriptionForAccident", null)}".Trim()
                : "";
    }
}
