/*
 * Adds to the remote config result a camera config, which starts as a new object.
 */
using GalleVio.Remotes;

namespace GalleVio.ServiceArgses
{
    public partial class GetRemoteConfigResult
    {
        public RemoteCameraConfig CameraConfig { get; set; } = new RemoteCameraConfig();
    }
}
