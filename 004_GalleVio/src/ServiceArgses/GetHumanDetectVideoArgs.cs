/*
 * Asks for a human-detection video by its date and machine id.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetHumanDetectVideoArgs
    {
        public DateTime Date { get; set; }
        public string HumanDetectMcId { get; set; }
    }
}
