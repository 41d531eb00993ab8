/*
 * Returns sensor image records in a list that starts empty.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetSensorImagesResult
    {
        public List<SqlServerModel.SensorImage> Images { get; set; } = new List<SqlServerModel.SensorImage>();
    }
}
