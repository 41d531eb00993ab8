using System;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
    /// <summary>A span on the man-machine chart's time axis, measured from its origin.</summary>
    public class TimePeriod
    {
        public TimeSpan Start { get; }
        public TimeSpan End { get; }
        public TimeSpan Duration => End - Start;

        public TimePeriod(TimeSpan start, TimeSpan end)
        {
            Start = start;
            End = end;
        }
    }
}
