using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class ServerFileReadData2
    {
        public string Info { get; set; }
        public string Data { get; set; }
        public string File { get; set; }
        public string Values { get; set; }
    }
}
