using System;
using System.Collections.Generic;
using GalleVio.AzureDb.SearchConditions;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMV.DataSources;

namespace Ralvero.VALVARIO.KMV.HistoryDataSearches
{
    /// <summary>The 3D view of the searched alarms on the machines.</summary>
    static class Alarm3dSeq
    {
        /// <summary>The tree holds no 3D alarm view (layout, model or drawing), so there is nothing to show yet.</summary>
        public static void ShowAlarm3DForm(AlarmSearchCondition condition, List<AlarmColumns> alarms, List<MachineInfo> mcs)
        {
            throw new NotSupportedException(nameof(ShowAlarm3DForm));
        }
    }
}
