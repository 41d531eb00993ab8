/*
 * Returns edge device image records in a list that starts empty.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetEdgeDeviceImagesResult
    {
        public List<SqlServerModel.EdgeDeviceImage> Images { get; set; } = new List<SqlServerModel.EdgeDeviceImage>();
    }
}
