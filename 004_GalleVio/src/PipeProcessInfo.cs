using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class PipeProcessInfo
    {
        public string PartsName { get; set; }
        public string PartsNum { get; set; }
        public string ProcessName { get; set; }
        public string PrgName { get; set; }
        public string Material { get; set; }
    }
}
