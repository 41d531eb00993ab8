using System;
using System.Collections.Generic;

namespace GalleVio
{
    public interface IAggregate
    {
        string McId { get; set; }
        DateTime AggregateFrom { get; set; }
        /// <summary>Energy used in the aggregate span per operation type (PowerOn: all of the powered time).</summary>
        OperationTypeValues TotalEnergy { get; }
        /// <summary>Hours the machine processed in the aggregate span.</summary>
        double OperationTime { get; }
    }
}
