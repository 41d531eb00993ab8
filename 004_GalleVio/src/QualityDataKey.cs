/*
 * Keys quality data by machine id and start date; the parameterless constructor leaves McId null.
 */
using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class QualityDataKey
    {
        public string McId { get; set; }
        public DateTime StartDate { get; set; }

        public QualityDataKey()
        {
        }

        public QualityDataKey(string mcId, DateTime startDate)
        {
            McId = mcId;
            StartDate = startDate;
        }
    }
}
