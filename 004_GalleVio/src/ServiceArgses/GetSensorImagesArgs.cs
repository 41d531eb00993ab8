/*
 * Asks for the sensor images of one sensor on one machine.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetSensorImagesArgs
    {
        public string McId { get; set; }
        public string SensorId { get; set; }
    }
}
