using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class SetWorkIdScheduleArgs
    {
        public string McId { get; set; }
    }
}
