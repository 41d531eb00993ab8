using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;

namespace Ralvero.VALVARIO.EnOceanSensorDataPlugin;

/// <summary>The day results of a search, oldest first.</summary>
public class DataResults
{
    public List<DataResult> Items { get; } = new();

    /// <summary>The sensor trends any day holds, in the order they first appear.</summary>
    public List<CutResultTrendType> TrendTypes => Items.SelectMany(x => x.Items.Keys).Distinct().ToList();

    public string NameAndUnit(CutResultTrendType type) =>
        Items.Select(x => x.Items.ValueOrDefault(type)).FirstOrDefault(x => x != null)?.NameAndUnit ?? type.Name() + type.Unit(true);
}
