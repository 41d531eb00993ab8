using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Work
{
    public static class ToolSpanMixIn
    {
        /// <summary>The tool span the cut span lies in, or null.</summary>
        public static ToolSpan FindByCutSpan(this IEnumerable<ToolSpan> toolSpans, IDateTimeRange cutSpan)
        {
            return toolSpans.FirstOrDefault(x => x.BeginDate <= cutSpan.BeginDate && cutSpan.EndDate <= x.EndDate);
        }
    }
}
