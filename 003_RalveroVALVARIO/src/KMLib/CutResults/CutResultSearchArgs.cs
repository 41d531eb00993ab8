/*
 * Event arguments for a cut-result query, carrying either a process end or a process start,
 * depending on the constructor used.
 */
using GalleVio.AzureDb;

using System;

namespace Ralvero.VALVARIO.KMLib.CutResults
{
    /// <summary>
    /// 挖掘結果查詢
    /// </summary>
    public class CutResultSearchArgs : EventArgs
    {
        public CutResultSearchArgs( ProcessEnd end ) { End = end; }
        public CutResultSearchArgs( ProcessStart start ) { Start = start; }

        public ProcessEnd End { get; }
        /// <summary>
        /// Only the property set by the chosen constructor is assigned; the other keeps its default
        /// value.
        /// </summary>
        public ProcessStart Start { get; }
    }
}
