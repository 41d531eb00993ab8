using System;


namespace Ralvero.VALVARIO.KMLib.CutResults
{
    /// <summary>
    /// mc 選取
    /// </summary>
    public class McSelectArgs : System.EventArgs
    {
        /// <summary>
        /// Index is not range-checked here and any handler can reassign it.
        /// </summary>
        public McSelectArgs( int index ) { Index = index; }
        /// <summary>
        /// 機台索引
        /// </summary>
        public int Index { get; set; }
    }
}
