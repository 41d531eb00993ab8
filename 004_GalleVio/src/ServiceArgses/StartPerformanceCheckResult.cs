/*
 * Holds whether a performance check succeeded and its error texts. It also keeps the millisecond
 * samples taken for the DWH, the database and the blob store, each list starting empty rather than
 * null.
 */
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class StartPerformanceCheckResult
    {
        public bool Success { get; set; }
        public List<string> Errs { get; set; } = new List<string>();
        /// <summary> Milliseconds of each sample. </summary>
        public List<long> DwhTimes { get; set; } = new List<long>();
        public List<long> DbTimes { get; set; } = new List<long>();
        public List<long> BlobTimes { get; set; } = new List<long>();
    }
}
