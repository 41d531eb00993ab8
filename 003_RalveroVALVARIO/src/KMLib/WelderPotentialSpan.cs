/*
 * One recorded potential span, holding its begin and end dates and the value Stop computed.
 */
using System;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib
{
    internal class WelderPotentialSpan : IDateTimeRange
    {
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }

        public double Value { get; set; }
    }
}
