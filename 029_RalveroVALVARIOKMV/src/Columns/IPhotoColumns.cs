using System.Drawing;

namespace Ralvero.VALVARIO.KMV.Columns
{
    /// <summary>
    /// A grid row that points at a machine photo; the photo's small image is filled in later.
    /// </summary>
    public interface IPhotoColumns : IMcColumns
    {
        string PhotoId { get; }
        bool IsDriveRecorder { get; }
        Bitmap CaptireImage { get; set; }
        bool CaptireImageIsDefault { get; }
    }
}
