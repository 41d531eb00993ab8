using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class LearningResultInfo
    {
        public string Id { get; set; }
        public string DisplayName { get; set; }
    }
}
