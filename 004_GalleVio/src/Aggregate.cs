using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class Aggregate : IAggregate
    {
        public OperationTypeValues TotalEnergy { get; set; } = new OperationTypeValues();
        public double CutTime { get; set; }
        public double WeldTime { get; set; }
        public double NetWorkTime { get; set; }
        public double AncillaryWorkTime { get; set; }
        public double FastFeedTime { get; set; }
        public double MoveTime { get; set; }
        public double PositioningTime { get; set; }
        public double MoveAndWaitTime { get; set; }
        public double WaitTime { get; set; }
        public double ChipChangeTime { get; set; }
        public double RetryTime { get; set; }
        public double GougingTime { get; set; }
        public double GrinderTime { get; set; }
        public double ChiselTime { get; set; }
        public double AirTime { get; set; }
        public double RingSensorTime { get; set; }
        public double PowerMeasTime { get; set; }
        public double OtherTime { get; set; }
        public double CleanerTime { get; set; }
        public double WireCutTime { get; set; }
        public double SearchTime { get; set; }
        public double StagnationInWorkTime { get; set; }
        public double PauseTime { get; set; }
        public double PlanStopTime { get; set; }
        public double ErrorStopTime { get; set; }
        public double TeachingTime { get; set; }
        public double OperationTime { get; set; }
        public DateTime AggregateFrom { get; set; }
        public string McId { get; set; }
        public double PowerOnTimeRate { get; set; }
        public double RunningTimeRate { get; set; }
    }
}
