/*
 * Gives the application config's static IP settings through a read-only property.
 */
namespace Ralvero.VALVARIO.NcLib
{
    public interface IAppConfig
    {
        IStaticIpConfig StaticIp { get; }
    }
}
