/*
 * One row of load statistics: the operation's type, its begin and cut-begin times, main program
 * name, tool number, and maximum and average values.
 */
using System;
using Ralvero.VALVARIO.KMLib;

namespace GalleVio.LoadViews
{
    /// <summary>負荷統計ビューの1件 (サーバーとの受け渡し用)。</summary>
    public class Stat
    {
        public OperationType OperationType { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime CutBeginDate { get; set; }
        public string MainPrgName { get; set; }
        public int ToolNo { get; set; }
        public double Max { get; set; }
        public double Ave { get; set; }
    }
}
