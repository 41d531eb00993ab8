/*
 * Carries one sensor's image together with the ids of the machine and the sensor it belongs to.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class SetSensorImageArgs
    {
        public string McId { get; set; }
        public string SensorId { get; set; }
        public SqlServerModel.SensorImage Image { get; set; }
    }
}
