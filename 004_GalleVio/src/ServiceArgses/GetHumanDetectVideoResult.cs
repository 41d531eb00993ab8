using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetHumanDetectVideoResult
    {
        public bool Exist { get; set; }
    }
}
