namespace Ralvero.VALVARIO.EnOceanSensorDataPlugin;

/// <summary>How the days of a multi-day search are drawn.</summary>
public enum GraphType
{
    /// <summary>Every day over one another on the 0:00-24:00 axis.</summary>
    AllDays,
}
