/*
 * Event arguments for an update request: the request type (Update is the only one), the machine
 * ids, the dashboard sequence, and a settable start and end date. The constructor sets the first
 * three, and the dates stay DateTime.MinValue until set.
 */
using System;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib.AppDashBoards
{
    public enum UpdateActionType
    {
        Update,
    }

    /// <summary> ダッシュボードからアプリへの更新要求。日付は両方が指定されたときだけ使う。 </summary>
    public class UpdateActionArgs : EventArgs
    {
        public UpdateActionArgs(UpdateActionType type, List<string> mcIdList, AppDashboardSeq seq)
        {
            Type = type;
            McIdList = mcIdList;
            Seq = seq;
        }

        public UpdateActionType Type { get; }
        public List<string> McIdList { get; }
        public AppDashboardSeq Seq { get; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
