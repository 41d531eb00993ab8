using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class StartPerformanceCheckArgs
    {
        public int BlobCheckCount { get; set; }
        public int DwhCheckCount { get; set; }
        public int DbCheckCount { get; set; }
    }
}
