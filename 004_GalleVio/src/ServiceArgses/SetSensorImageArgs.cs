using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class SetSensorImageArgs
    {
        public string SensorId { get; set; }
        /// <summary> The machine the sensor belongs to. </summary>
        public string McId { get; set; }
        public SqlServerModel.SensorImage Image { get; set; }
    }
}
