/*
 * Lists ids of the cycle time analysis data to delete; starts empty.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class DeleteCycleTimeAnalysisDataArgs
    {
        public List<string> Ids { get; set; } = new List<string>();
    }
}
