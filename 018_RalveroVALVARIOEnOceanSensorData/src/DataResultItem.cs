using System.Collections.Generic;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;

namespace Ralvero.VALVARIO.EnOceanSensorDataPlugin;

/// <summary>One sensor trend of a day: its name and one value a step.</summary>
public class DataResultItem
{
    public CutResultTrendType TrendType { get; }
    public string Name { get; }
    public List<double> Values { get; }

    public string NameAndUnit => Name.ToNotEmpty(TrendType.Name()) + TrendType.Unit(true);

    public DataResultItem(CutResultTrendType trendType, string name, List<double> values)
    {
        TrendType = trendType;
        Name = name;
        Values = values;
    }
}
