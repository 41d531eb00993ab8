using System;
using Ralvero.VALVARIO.KMLib.CutResults;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMV.DataViews;

namespace Ralvero.VALVARIO.KMV
{
    public static class CutResultMixin
    {
        /// <summary>
        /// Reads the cycle of mcId that started at cutBeginDate into result and shows it in a cut
        /// result screen on the given path and tool. mcIndex -1: the result's own machine.
        /// </summary>
        public static void Show(CutResult result, DateTime cutBeginDate, int toolNo, string mcId, int mcIndex, int pathIndex)
        {
            using (var reader = new CutResultFileReader(cutBeginDate))
            {
                if (!reader.ReadAll(result, mcId, false))
                {
                    return;
                }
            }
            Program.AddChildForm(new CutResultForm(new CutResultSeq(result, pathIndex, toolNo)));
        }
    }
}
