/*
 * Describes the settings of a load result view: a target process, graph and aggregation kinds, a
 * begin and end date, a target machine plus added machines, and a pause-reason filter.
 * Implementers copy all of it with CopyFrom and check it with Validate.
 */
using Ralvero.VALVARIO.KMLib.Plugin;
using GalleVio;
using GalleVio.KaizenApps;
using GalleVio.LoadViews;
using System;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib.Plugin
{
    public interface ILoadResultConfig
    {
        IOneDayProcessInfo TargetProcess { get; set; }
        LoadGraphType GraphType { get; set; }
        LoadAggregateType AggregateType { get; set; }
        MachineInfo TargetMc { get; }
        DateTime BeginDate { get; set; }
        DateTime EndDate { get; set; }
        List<MachineInfo> AddMcList { get; }

        PauseReasons PauseReasonFilter { get; set; }
        string ProcessNameStr { get; }
        void CopyFrom(ILoadResultConfig config);
        void Validate();
    }
}
