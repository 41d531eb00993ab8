namespace GalleVio.Remotes
{
    /// <summary> What a logger's machine takes from the server for its remote camera: the camera machine and its config. </summary>
    public class RemoteConfig
    {
        public string RemoteMcId { get; set; } = "";
        public RemoteCameraConfig CameraConfig { get; set; } = new RemoteCameraConfig();
    }
}
