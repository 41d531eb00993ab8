using System;

namespace Ralvero.VALVARIO.KMLib.AppDashBoards
{
    /// <summary> ダッシュボードからアプリへのタイムチャート表示要求。 </summary>
    public class OpenTimeChartActionArgs : EventArgs
    {
    }
}
