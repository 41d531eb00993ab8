using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class SetSensorImageArgs
    {
        public string SensorId { get; set; }
        public SqlServerModel.SensorImage Image { get; set; }
    }
}
