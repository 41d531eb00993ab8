using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class StartPerformanceCheckArgs
    {
        public int BlobCheckCount { get; set; }
        public int DwhCheckCount { get; set; }
        public int DbCheckCount { get; set; }
        /// <summary> Lines the server writes to its log instead of timing. </summary>
        public List<string> ServerLogLines { get; set; } = new List<string>();

        /// <summary> Only the round trip to the server. </summary>
        public static StartPerformanceCheckArgs CreateForNetworkCheck(bool developerDebug) => new StartPerformanceCheckArgs();

        /// <summary> Times each store once (ten times for a developer). </summary>
        public static StartPerformanceCheckArgs CreateForTurnaroundCheck(bool developerDebug)
        {
            var n = developerDebug ? 10 : 1;
            return new StartPerformanceCheckArgs { DwhCheckCount = n, DbCheckCount = n, BlobCheckCount = n };
        }

        public static StartPerformanceCheckArgs CreateForWriteServerLog(List<string> lines) => new StartPerformanceCheckArgs { ServerLogLines = lines };
    }
}
