/*
 * Carries one sensor's map position and the source that position comes from. Location starts as a
 * new LatLng rather than null.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class SetSensorLocationArgs
    {
        public string SensorId { get; set; }
        public string McId { get; set; }
        public Ralvero.Common.UI.LatLng Location { get; set; } = new Ralvero.Common.UI.LatLng();
        public SqlServerModel.EnOceanSensorLocationType Type { get; set; }
    }
}
