/*
 * Lists the edge device ids whose first images are asked for.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetEdgeDeviceFirstImagesArgs
    {
        public List<string> EdgeDeviceIds { get; set; } = new List<string>();
    }
}
