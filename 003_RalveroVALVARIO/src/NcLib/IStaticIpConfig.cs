/*
 * Static IP address and net mask, both as read-only strings.
 */
namespace Ralvero.VALVARIO.NcLib
{
    public interface IStaticIpConfig
    {
        string IpAddr { get; }
        string NetMask { get; }
    }
}
