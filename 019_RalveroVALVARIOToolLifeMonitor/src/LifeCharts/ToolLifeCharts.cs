using System;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.ToolLifeMonitor.LifeCharts
{
    /// <summary>Where a tool's projected life stands at the end of a job.</summary>
    public enum ToolLifeStateType
    {
        Standard,
        Extend,
        NoLimitOver,
        LimitOverInProcess,
        AlreadyLimitOver,
    }

    /// <summary>A job of a tool's chart and the tool's life state at it.</summary>
    public class ToolChartInfo
    {
        public DateTime ProcessStart { get; set; }
        public DateTime ProcessEnd { get; set; }
        public ToolLifeStateType LifeState { get; set; }
    }

    /// <summary>The jobs of one tool's chart, in schedule order.</summary>
    public class ToolLifeCharts
    {
        public List<ToolChartInfo> Charts { get; } = new List<ToolChartInfo>();
    }
}
