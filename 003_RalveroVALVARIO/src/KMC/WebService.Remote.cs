using GalleVio.ServiceArgses;

namespace Ralvero.Valvario.KMC
{
    // The remote camera configs of the loggers' machines (RemoteConfig, id = machine id).
    public partial class WebService
    {
        public GetRemoteConfigResult GetRemoteConfig(string mcId) => Get<GetRemoteConfigResult>("RemoteConfig", mcId) ?? new GetRemoteConfigResult();
    }
}
