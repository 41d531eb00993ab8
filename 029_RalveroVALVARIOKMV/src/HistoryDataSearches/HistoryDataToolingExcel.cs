using System.Collections.Generic;
using GalleVio.AzureDb;
using Ralvero.Common;
using Ralvero.VALVARIO.KMV.DataSources;
using Ralvero.VALVARIO.KMV.Forms;

namespace Ralvero.VALVARIO.KMV.HistoryDataSearches
{
    /// <summary>
    /// The Excel output of the high speed sampling tool monitor history: every row and column in one
    /// workbook (no separate tool sheet layout is named in the tree).
    /// </summary>
    static class HistoryDataToolingExcel
    {
        public static void OutPutExcel(string path, IList<ColumnsBase> data, SkinCancelableProgressArgs progressArgs)
        {
            HistoryDataSearchForm.WriteExcel(path, data, progressArgs, 0, data.Count, MessageType.HighSpeedSamplingToolMonitor, null);
        }
    }
}
