namespace GalleVio.ServiceArgses
{
    public partial class GetRemoteConfigResult
    {
        public Remotes.RemoteCameraConfig CameraConfig { get; set; }
    }
}
