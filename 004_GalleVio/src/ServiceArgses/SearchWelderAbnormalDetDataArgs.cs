/*
 * Searches welder abnormal detection data for one machine between a start and an end.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class SearchWelderAbnormalDetDataArgs
    {
        public string McId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
