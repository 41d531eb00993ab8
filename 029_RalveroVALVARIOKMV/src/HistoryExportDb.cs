using System;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>
    /// The store of the automatic history export (HistoryExportConfig). No export store, its records or their rules are
    /// named anywhere, so checking its data stops with a message.
    /// </summary>
    public class HistoryExportDb
    {
        public void ValidateDataList() => throw new NotSupportedException("No store of the automatic history export is named.");
    }
}
