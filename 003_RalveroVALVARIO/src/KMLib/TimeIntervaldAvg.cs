/*
 * Averages a stream of values over time windows of length Interval. The first Add after the window
 * has elapsed publishes the window's mean as Result, logs it, and starts a new window with the new
 * value. For example, with 30 seconds, adding 1 and 3, then 5 at 31 seconds, sets Result to 2, and
 * 5 then opens the next window.
 */
using System;
using System.Diagnostics;
using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib
{
    public class TimeIntervaldAvg
    {
        private Statistics Statistics { get; set; }
        public  double     Result     { get; private set; }
        public  double     LastValue  { get; private set; }
        //
        public  TimeSpan   Interval    { get; set; } = 30.Sec();
        //
        private Stopwatch BeginStopwatch { get; } = new Stopwatch();
        //
        public void Add( double value )
        {
            LastValue = value;
            // Runs before the value is added, so a value arriving after the window ends counts
            // toward the next window.
            RefreshResult();
            if (Statistics == null)
            {
                // The window clock starts at the first value after a reset, not at the last
                // publish.
                BeginStopwatch.Restart();
            }
            Statistics = Statistics ?? new Statistics();//null代入するより、メモリに優しいはず
            Statistics.Add( value );
        }
        //
        private void RefreshResult()
        {
            if (BeginStopwatch.Elapsed < Interval)
            {
                return;
            }
            Result     = Statistics.Ave;
            Statistics = null;
            App.AddLog( this.Method(), Result.ToString() );
        }
    }
}
