using System;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// プログラム実行区間 (one row of the PrgSpan table)
    /// </summary>
    public class PrgSpan : IDateTimeRange
    {
        public string PrgName { get; set; } = "";
        public int LogNo { get; set; }
        public int BlockNo { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public string PersonId { get; set; } = "";
        public string SubProcessName { get; set; } = "";
    }
}
