using System.Drawing;
using System.IO;

namespace GalleVio.SqlServerModel
{
    /// <summary>A photo of an edge device.</summary>
    public class EdgeDeviceImage
    {
        public string Id { get; set; }
        public string EdgeDeviceId { get; set; }
        public byte[] Bytes { get; set; }

        /// <summary>The photo, or null when it has no bytes.</summary>
        public Bitmap GetImage() => Bytes == null || Bytes.Length == 0 ? null : new Bitmap(new MemoryStream(Bytes));
    }
}
