/*
 * Members shared by program spans: program name, log and block numbers, and begin and end dates.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.Ai
{
    public interface IPrgSpanCommon
    {
        string PrgName { get; set; }
        int LogNo { get; set; }
        int BlockNo { get; set; }
        DateTime EndDate { get; set; }
        DateTime BeginDate { get; set; }
    }
}
