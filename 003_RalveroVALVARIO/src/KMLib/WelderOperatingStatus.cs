/*
 * Welder states, Stop through KomMicsCommand, with implicit values 0 to 4.
 */
namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// 溶接機稼働状態
    /// </summary>
    public enum WelderOperatingStatus
    {
        Stop,
        Move,
        Search,
        PowerOff,
        KomMicsCommand,
    }
}
