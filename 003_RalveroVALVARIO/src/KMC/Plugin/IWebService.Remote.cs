using GalleVio.Remotes;

namespace Ralvero.Valvario.KMC.Plugin
{
    public partial interface IWebService
    {
        RemoteConfig GetRemoteConfig(string mcId);
    }
}
