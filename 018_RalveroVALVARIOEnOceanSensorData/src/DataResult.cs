using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;

namespace Ralvero.VALVARIO.EnOceanSensorDataPlugin;

/// <summary>Sensor data of one machine for one day, sampled every StepSec seconds.</summary>
public class DataResult
{
    public MachineInfo McInfo { get; }
    public DateTime DateOnly { get; }
    public string DeviceId { get; }

    /// <summary>Start of each step from 0:00 to the end of the day.</summary>
    public List<TimeSpan> Times => Enumerable.Range(0, (int)(IntMixIn.Day(1).TotalSeconds / StepSec)).Select(i => (i * StepSec).Sec()).ToList();

    protected virtual int StepSec => 60;

    /// <summary>The machine's operations of the day, in time order.</summary>
    public List<Operation> Operations { get; private set; } = new();

    public List<McAlarm> Alarms { get; private set; } = new();

    /// <summary>Each sensor trend of the day: one value a step (NaN where no operation covers the step).</summary>
    public Dictionary<CutResultTrendType, DataResultItem> Items { get; } = new();

    public DataResult(MachineInfo mcInfo, DateTime date, string deviceId)
    {
        McInfo = mcInfo;
        DateOnly = date.Date;
        DeviceId = deviceId;
    }

    /// <summary>Reads the day's operations and alarms and takes every sensor trend they hold.</summary>
    public void Read()
    {
        var ops = new Operations();
        ops.Read(McInfo, DateOnly, DateOnly.AddDays(1));
        Operations = ops.FirstPath.Values.SelectMany(x => x).OrderBy(x => x.BeginDate).ToList();
        using (var file = new McErrorFile())
        {
            Alarms = file.ReadAll(McInfo.McId, DateOnly, 0);
        }
        var times = Times;
        foreach (var type in Operations.GetEnabledSensorDatas())
        {
            var (values, name, _, _) = Operations.GetValuesAndName(type);
            var stepValues = times.Select(t =>
            {
                var time = DateOnly + t;
                var index = Operations.FindIndex(x => x.BeginDate <= time && time < x.EndDate);
                return index < 0 ? double.NaN : values[index];
            }).ToList();
            Items[type] = new DataResultItem(type, name, stepValues);
        }
    }
}
