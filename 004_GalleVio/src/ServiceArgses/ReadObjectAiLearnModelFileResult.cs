using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class ReadObjectAiLearnModelFileResult
    {
        public bool Exist { get; set; }
    }
}
