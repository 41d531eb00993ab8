/*
 * A string value paired with begin and end times through IDateTimeRange. Value starts out empty.
 */
using Ralvero.Common.Data;
using System;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    public class StringSpan : IDateTimeRange
    {
        public DateTime BeginDate { get; set; }

        public DateTime EndDate { get; set; }

        public string Value { get; set; } = "";
    }
}
