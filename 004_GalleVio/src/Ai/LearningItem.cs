using System;
using System.Collections.Generic;

namespace GalleVio.Ai
{
    public class LearningItem
    {
        public double MaxY { get; set; }
    }
}
