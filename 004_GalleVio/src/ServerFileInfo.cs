using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class ServerFileInfo
    {
        public string Path { get; set; }
        public string Exists { get; set; }
        public DateTime LastWriteDate { get; set; }
    }
}
