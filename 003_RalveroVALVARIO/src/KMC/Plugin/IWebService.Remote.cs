/*
 * Declares the call that reads one machine's remote config.
 */
using GalleVio.ServiceArgses;

namespace Ralvero.Valvario.KMC.Plugin
{
    public partial interface IWebService
    {
        GetRemoteConfigResult GetRemoteConfig(string mcId);
    }
}
