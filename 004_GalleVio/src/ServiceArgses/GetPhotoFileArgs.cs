/*
 * Asks for a photo by machine and photo id, with drive-recorder and preview flags.
 */
namespace GalleVio.ServiceArgses
{
    public class GetPhotoFileArgs
    {
        public string McId { get; set; } = "";
        public string PhotoId { get; set; } = "";
        public bool IsDriveRecorder { get; set; }
        public bool IsPreview { get; set; }
    }
}
