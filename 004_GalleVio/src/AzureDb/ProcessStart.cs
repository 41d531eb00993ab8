/*
 * A process-start entry giving machine id, start time and parts number.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb
{
    public class ProcessStart
    {
        public string McId { get; set; }
        public DateTime StartDate { get; set; }
        public string WorkPartsNo { get; set; }
    }
}
