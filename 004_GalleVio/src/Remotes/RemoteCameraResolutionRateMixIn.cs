/*
 * Lists the RemoteCameraResolutionRate values and gives each a "1/n" label, with n taken from the
 * "DividedValue" entry of its EnumInfo metadata.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using System.Collections.Generic;

namespace GalleVio.Remotes
{
    public static class RemoteCameraResolutionRateMixIn
    {
        /// <summary>
        /// A new EnumInfo is built on every access, with no resource strings attached.
        /// </summary>
        static EnumInfo<RemoteCameraResolutionRate> Info => new EnumInfo<RemoteCameraResolutionRate>();

        public static List<RemoteCameraResolutionRate> GetAll()
        {
            return Info.GetAll();
        }

        public static string Name(this RemoteCameraResolutionRate type)
        {
            // If DividedValue returns 4, the label is "1/4".
            return $"1/{type.DividedValue()}";
        }

        /// <summary>
        /// 割る値
        /// </summary>
        public static double DividedValue(this RemoteCameraResolutionRate value)
        {
            return Info[value].GetValue<double>(nameof(DividedValue));
        }
    }
}
