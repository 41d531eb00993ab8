using Ralvero.Common;
using Ralvero.Common.Data;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>
    /// CutResultOverlayDataTypeMixIn
    /// </summary>
    public static class CutResultOverlayDataTypeMixIn
    {
        /// <summary>
        /// EnumInfo
        /// </summary>
        static EnumInfo<CutResultOverlayDataType> Info = new EnumInfo<CutResultOverlayDataType>(KMLib.App.ResStr, "CutResultOverlayConfig");

        /// <summary>
        /// Get all value info.
        /// </summary>
        public static List<CutResultOverlayDataType> GetAll()
        {
            return Info.GetAll();
        }

        /// <summary>
        /// Get Name.
        /// </summary>
        /// <param name="value">CutResultOverlayDataType</param>
        /// <returns>Name.</returns>
        public static string Name(this CutResultOverlayDataType value)
        {
            // Per-value metadata comes from the "CutResultOverlayConfig" resource section, read
            // once into the static Info.
            return Info[value].GetName();
        }

        /// <summary>
        /// Get IsHighSampling.
        /// <para>If this value true then want get data from high sampling data.</para>
        /// </summary>
        /// <param name="value">CutResultOverlayDataType</param>
        /// <returns>IsHighSampling.</returns>
        public static bool IsHighSampling(this CutResultOverlayDataType value)
        {
            // Reads the "IsHighSampling" entry from that value's resource metadata. No value for
            // it is defined in code.
            return Info[value].GetValue<bool>("IsHighSampling");
        }
    }
}
