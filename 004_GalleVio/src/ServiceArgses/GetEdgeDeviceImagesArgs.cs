using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetEdgeDeviceImagesArgs
    {
        public string EdgeDeviceId { get; set; }
    }
}
