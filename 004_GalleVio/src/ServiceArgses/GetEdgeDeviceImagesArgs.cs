/*
 * Names one edge device whose images are asked for; the one-argument constructor sets
 * EdgeDeviceId.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetEdgeDeviceImagesArgs
    {
        public GetEdgeDeviceImagesArgs() { }
        public GetEdgeDeviceImagesArgs(string edgeDeviceId) => EdgeDeviceId = edgeDeviceId;

        public string EdgeDeviceId { get; set; }
    }
}
