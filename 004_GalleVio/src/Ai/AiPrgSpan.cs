using System;
using System.Collections.Generic;
using System.Linq;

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

        /// <summary>The code row of the span's block (none where the code does not reach it).</summary>
        public List<string> GetCodeRows(IList<string> code)
        {
            if (code == null || BlockNo < 0 || BlockNo >= code.Count)
            {
                return new List<string>();
            }
            return new List<string> { code[BlockNo] };
        }

        /// <summary>
        /// Finds the block again in edited code: the row equal to the kept code row that lies nearest
        /// the old block number. Without such a row the block number stays.
        /// </summary>
        public void RefreshBlockNo(IList<string> newCode)
        {
            if (newCode == null || CodeRows.Count == 0)
            {
                return;
            }
            var found = Enumerable.Range(0, newCode.Count).Where(i => newCode[i] == CodeRows[0]).ToList();
            if (found.Count == 0)
            {
                return;
            }
            BlockNo = found.OrderBy(i => Math.Abs(i - BlockNo)).First();
        }
    }
}
