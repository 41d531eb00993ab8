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
        /// result screen on the given path and tool. Every caller passes -1 as index; the screen
        /// does not use it.
        /// </summary>
        public static void Show(CutResult result, DateTime cutBeginDate, int toolNo, string mcId, int index, int pathIndex)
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
