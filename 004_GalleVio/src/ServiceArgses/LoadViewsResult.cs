/*
 * Returns the measured value type and lists of stats grouped under integer keys; the dictionary
 * starts empty.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class LoadViewsResult
    {
        public LoadViews.LoadMeasValueType MeasValueType { get; set; }
        public Dictionary<int, List<LoadViews.Stat>> Values { get; set; } = new Dictionary<int, List<LoadViews.Stat>>();
    }
}
