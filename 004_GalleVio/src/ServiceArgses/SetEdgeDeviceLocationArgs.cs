/*
 * Sets an edge device's location: device id, PC name, a latitude-longitude point that starts new,
 * and a location type.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class SetEdgeDeviceLocationArgs
    {
        public string EdgeDeviceId { get; set; }
        public string PcName { get; set; }
        public Ralvero.Common.UI.LatLng Location { get; set; } = new Ralvero.Common.UI.LatLng();
        public SqlServerModel.EdgeDeviceLocationType Type { get; set; }
    }
}
