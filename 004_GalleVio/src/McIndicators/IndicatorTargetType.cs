/*
 * Seven indicator target kinds, Operations (0) through Time (6).
 */
namespace GalleVio.McIndicators
{
    public enum IndicatorTargetType
    {
        Operations,
        ProcessData,
        ProcessDataAll,
        SensorData,
        Sensors,
        Programs,
        Time,
    }
}
