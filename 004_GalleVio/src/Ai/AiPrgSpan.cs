using System;
using System.Collections.Generic;

namespace GalleVio.Ai
{
    public class AiPrgSpan
    {
        public int BlockNo { get; set; }
        public string PrgName { get; set; }
        public List<string> CodeRows { get; set; } = new List<string>();
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public int LogNo { get; set; }
        public int ToolNo { get; set; }
    }
}
