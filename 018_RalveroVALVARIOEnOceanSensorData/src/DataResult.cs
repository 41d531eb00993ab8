using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;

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

    public DataResult(MachineInfo mcInfo, DateTime date, string deviceId)
    {
        McInfo = mcInfo;
        DateOnly = date.Date;
        DeviceId = deviceId;
    }
}
