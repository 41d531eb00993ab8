/*
 * Exposes one settable Enabled switch for an alarm feature.
 */
namespace Ralvero.VALVARIO.NcLib
{
    public interface IAiAlarmConfig
    {
        bool Enabled { get; set; }
    }
}
