using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetPhotoFileResult
    {
        public bool Exist { get; set; }
        public byte[] Bytes { get; set; }
        public string FileName { get; set; }
    }
}
