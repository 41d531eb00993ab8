using System;

namespace GalleVio
{
    /// <summary> The operation state a logger last wrote for its machine. </summary>
    public class OperationInfo
    {
        public string McId { get; set; } = "";
        public int Operation { get; set; }
        public string PcName { get; set; } = "";
        public DateTime Date { get; set; }
    }
}
