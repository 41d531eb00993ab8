using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class AdminInfo
    {
        public string OperationUser { get; set; }
    }
}
