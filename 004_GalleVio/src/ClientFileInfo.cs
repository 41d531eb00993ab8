using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class ClientFileInfo
    {
        public string Path { get; set; }
        public bool Exists { get; set; }
        public DateTime LastWriteDate { get; set; }
        public long Length { get; set; }
    }
}
