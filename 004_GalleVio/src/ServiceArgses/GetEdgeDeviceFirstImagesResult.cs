/*
 * Holds one edge device image per string key, in a dictionary that starts empty.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetEdgeDeviceFirstImagesResult
    {
        public Dictionary<string, SqlServerModel.EdgeDeviceImage> Images { get; set; } = new Dictionary<string, SqlServerModel.EdgeDeviceImage>();
    }
}
