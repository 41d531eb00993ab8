using System;
using System.Collections.Generic;

namespace GalleVio
{
    public interface IAggregate
    {
        string McId { get; set; }
        DateTime AggregateFrom { get; set; }
    }
}
