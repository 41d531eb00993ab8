/*
 * Asks for load views of one machine between two dates, with an aggregation type.
 */
using System;

namespace GalleVio.ServiceArgses
{
    public class LoadViewsArgs
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string McId { get; set; }
        public LoadViews.LoadAggregateType AggType { get; set; }
    }
}
