/*
 * Holds one machine's (McId) aggregated times from AggregateFrom and derives two rates from them.
 * Ten operation types, listed in TimeTypes, each map to one time field through GetTime and
 * SetTime. Calculate sums those ten, subtracts StopTime, and divides by that sum and by
 * OperationTime. The time fields and OperationTime must be filled before Calculate, because it
 * only reads them and writes PowerOnTimeRate and RunningTimeRate. The other time fields stay
 * outside this mapping and the rates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLib;

namespace GalleVio
{
    public class Aggregate : IAggregate
    {
        /// <summary>
        /// Starts as an empty OperationTypeValues, so it is not null on a new instance.
        /// </summary>
        public OperationTypeValues TotalEnergy { get; set; } = new OperationTypeValues();
        /// <summary>
        /// Of the time fields below, GetTime and SetTime reach only WeldTime, AncillaryWorkTime,
        /// MoveAndWaitTime, and TigTime through DeliveryPreparationTime. The rest are stored values
        /// that Calculate does not read.
        /// </summary>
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
        /// <summary>
        /// Calculate does not subtract PauseTime, PlanStopTime or ErrorStopTime as stops; only
        /// StopTime is taken off.
        /// </summary>
        public double PauseTime { get; set; }
        public double PlanStopTime { get; set; }
        public double ErrorStopTime { get; set; }
        public double TeachingTime { get; set; }
        public double TigTime { get; set; }
        public double EtcTime { get; set; }
        public double StopTime { get; set; }
        public double PreparationTime { get; set; }
        public double PreTreatmentTime { get; set; }
        public double PostTreatmentTime { get; set; }
        public double DeliveryPreparationTime { get; set; }
        /// <summary>
        /// The divisor of RunningTimeRate. It is not a TimeTypes field, so SetTime cannot set it
        /// and the sum in Calculate leaves it out.
        /// </summary>
        public double OperationTime { get; set; }
        public DateTime AggregateFrom { get; set; }
        public string McId { get; set; }
        /// <summary>
        /// Both rates are outputs of Calculate and keep whatever value they were given until it
        /// runs.
        /// </summary>
        public double PowerOnTimeRate { get; set; }
        public double RunningTimeRate { get; set; }

        /// <summary>The operation types that have a time field of their own.</summary>
        public static OperationType[] TimeTypes { get; } =
        {
            OperationType.WELD, OperationType.TIG, OperationType.ETC, OperationType.STOP,
            OperationType.PREPARATION, OperationType.PRE_TREATMENT, OperationType.POST_TREATMENT,
            OperationType.DELIVERY_PREPARATION, OperationType.MOVE_AND_WAIT, OperationType.ANCILLARY_WORK,
        };

        /// <summary>The time of the type's own field; a type without one has no time (0).</summary>
        public double GetTime(OperationType type) => type switch
        {
            OperationType.WELD => WeldTime,
            OperationType.TIG => TigTime,
            OperationType.ETC => EtcTime,
            OperationType.STOP => StopTime,
            OperationType.PREPARATION => PreparationTime,
            OperationType.PRE_TREATMENT => PreTreatmentTime,
            OperationType.POST_TREATMENT => PostTreatmentTime,
            OperationType.DELIVERY_PREPARATION => DeliveryPreparationTime,
            OperationType.MOVE_AND_WAIT => MoveAndWaitTime,
            OperationType.ANCILLARY_WORK => AncillaryWorkTime,
            _ => 0,
        };

        /// <summary>
        /// Writes the same field that GetTime reads for the type, so SetTime(t, v) followed by
        /// GetTime(t) returns v for each of the ten TimeTypes.
        /// </summary>
        public void SetTime(OperationType type, double value)
        {
            switch (type)
            {
                case OperationType.WELD: WeldTime = value; break;
                case OperationType.TIG: TigTime = value; break;
                case OperationType.ETC: EtcTime = value; break;
                case OperationType.STOP: StopTime = value; break;
                case OperationType.PREPARATION: PreparationTime = value; break;
                case OperationType.PRE_TREATMENT: PreTreatmentTime = value; break;
                case OperationType.POST_TREATMENT: PostTreatmentTime = value; break;
                case OperationType.DELIVERY_PREPARATION: DeliveryPreparationTime = value; break;
                case OperationType.MOVE_AND_WAIT: MoveAndWaitTime = value; break;
                case OperationType.ANCILLARY_WORK: AncillaryWorkTime = value; break;
                // GetTime answers 0 for types without a field, but setting such a type throws
                // instead of silently dropping the value.
                default: throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>
        /// Running time is every type's time but the stops. PowerOnTimeRate is it over the power-on time
        /// (the sum of the type times), RunningTimeRate over OperationTime (the whole span); 0/0 gives NaN.
        /// </summary>
        public void Calculate()
        {
            // Example: WeldTime 60, StopTime 20, OperationTime 120 and the other type times 0 give
            // powerOn 80, running 60, PowerOnTimeRate 0.75 and RunningTimeRate 0.5.
            var powerOn = TimeTypes.Sum(GetTime);
            // STOP is in TimeTypes, so StopTime is part of powerOn, and running is the sum of the
            // other nine types.
            var running = powerOn - StopTime;
            PowerOnTimeRate = running / powerOn;
            // If OperationTime is 0 and running is above 0, this gives positive infinity rather
            // than an exception, since both are doubles.
            RunningTimeRate = running / OperationTime;
        }
    }
}
