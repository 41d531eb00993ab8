using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class UpdateMcAccidentArgs
    {
        public AzureDb.McAccident Accident { get; set; }
        public McAccidentStatus.McAccidentState State { get; set; }
    }
}
