/*
 * Maps one edge device's management row and keeps one map position for each location source.
 * BestLatLng walks the sources in enum order and returns the Manual position if it is valid,
 * otherwise the Staff one, otherwise an empty LatLng.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class EdgeDeviceMngInfo
    {
        [Column] public string Id { get; set; }
        [Column] public string RunningPcName { get; set; }
        /// <summary>
        /// Static and without a Column attribute, so a single value is shared by every instance and
        /// none of it is mapped.
        /// </summary>
        public static DateTime DbDefaultDate { get; set; }
        [Column] public string OperationWriteTime { get; set; }
        [Column] public DateTime PcRemovalDate { get; set; }
        [Column] public DateTime FirstAccessDate { get; set; }
        [Column] public string McId { get; set; }
        [Column] public int ImageCount { get; set; }
        /// <summary>false: in use, true: disused</summary>
        [Column] public bool DeviceDisused { get; set; }
        /// <summary>Stored position of each location source.</summary>
        public Dictionary<EdgeDeviceLocationType, Ralvero.Common.UI.LatLng> LatLngs { get; set; } = new Dictionary<EdgeDeviceLocationType, Ralvero.Common.UI.LatLng>();

        /// <summary>
        /// Returns a new LatLng when an entry is missing or null, never null. BestLatLng can
        /// therefore test IsValid on every source without a null check.
        /// </summary>
        public Ralvero.Common.UI.LatLng GetLatLng(EdgeDeviceLocationType type) => LatLngs.TryGetValue(type, out var x) && x != null ? x : new Ralvero.Common.UI.LatLng();
        /// <summary>The first valid position in the order of EdgeDeviceLocationType (Manual before Staff).</summary>
        public Ralvero.Common.UI.LatLng BestLatLng => EdgeDeviceLocationTypeMixIn.GetAll().Select(GetLatLng).FirstOrDefault(x => x.IsValid) ?? new Ralvero.Common.UI.LatLng();
    }
}
