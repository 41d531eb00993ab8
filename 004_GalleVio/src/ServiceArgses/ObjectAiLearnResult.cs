using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class ObjectAiLearnResult
    {
        public SqlServerModel.ObjectAiLearnState State { get; set; }
        public string ProjectId { get; set; }
    }
}
