/*
 * Reports a picture taken by a remote machine's camera: the camera index, the timing, and the
 * photo record, which starts as a new object.
 */
using GalleVio.AzureDb;
using GalleVio.Remotes;

namespace GalleVio.ServiceArgses
{
    public class NotifyRemoteCameraCaptureArgs
    {
        public string RemoteMcId { get; set; } = "";
        public int CameraIndex { get; set; }
        public RemoteCameraTiming Timing { get; set; }
        public Photo Photo { get; set; } = new Photo();
    }
}
