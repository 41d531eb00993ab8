using GalleVio.Remotes;

namespace Ralvero.Valvario.KMC
{
    // The remote camera configs of the loggers' machines (RemoteConfig, id = machine id).
    public partial class WebService
    {
        public RemoteConfig GetRemoteConfig(string mcId) => Get<RemoteConfig>("RemoteConfig", mcId) ?? new RemoteConfig();
    }
}
