using System;
using System.Collections.Generic;

namespace GalleVio.McAccidentStatus2
{
    public class McAccident2FileInfo
    {
        public string Title { get; set; }
        public string Type { get; set; }
        public byte[] DataBytes { get; set; }
        public string Id { get; set; }
    }
}
