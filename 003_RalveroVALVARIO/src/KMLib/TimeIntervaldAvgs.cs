/*
 * Averages one value per index over time windows of length Interval, keeping one Statistics per
 * index. When an Add comes after the window has elapsed, the means are first moved into Results
 * and logged, and the new values then start a fresh window. GetResult returns NaN for any index
 * without a published mean.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib
{
    public class TimeIntervaldAvgs
    {
        private List<Statistics> Statistics { get; } = new List<Statistics>();
        private List<double>     Results    { get; } = new List<double>();
        public  TimeSpan         Interval   { get; set; } = 30.Sec();
        //
        private Stopwatch BeginStopwatch { get; } = new Stopwatch();
        //
        public void Add( IList<double> values )
        {
            RefreshResults();
            //
            if (Statistics.IsNullOrEmpty())
            {
                BeginStopwatch.Restart();
            }
            //
            Statistics.Resize( values.Count, () => new Statistics() );
            foreach (var (value, index) in values.AndIndex())
            {
                Statistics[index].Add( value );
            }
        }
        //
        private void RefreshResults()
        {
            if (BeginStopwatch.Elapsed < Interval)
            {
                return;
            }
            // Results is replaced as a whole, so an index that no longer gets values has no
            // published mean after the next publish.
            Results.Clear();
            foreach (var x in Statistics)
            {
                Results.Add( x.Ave );
            }
            Statistics.Clear();
            App.AddLog( this.Method(), Results.JoinStr( "," ) );
        }
        //
        public double GetResult( int index )
        {
            // An index outside the published results yields NaN.
            return Results.ValueOrDefault( index, double.NaN );
        }
        //
        public List<double> GetResults()
        {
            // The count follows the number of accumulators, not Results: if 3 means were published
            // and the latest Add had 4 values, the fourth entry is NaN.
            return Statistics.Indexes().ToList( GetResult );
        }
    }
}
