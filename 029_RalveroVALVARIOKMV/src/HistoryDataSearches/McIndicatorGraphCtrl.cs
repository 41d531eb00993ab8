using GalleVio.AzureDb;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMV.DataSources;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMV.HistoryDataSearches
{
    /// <summary>The graph of the machine indicator data rows.</summary>
    public class McIndicatorGraphCtrl : Controls.HistoryDataSearchGraph
    {
        public void Draw(List<ColumnsBase> data, ConfigBase condition) => Draw(data, MessageType.McIndicatorData, condition, null);
    }
}
