using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class LoadViewsResult
    {
        public LoadViews.LoadMeasValueType MeasValueType { get; set; }
    }
}
