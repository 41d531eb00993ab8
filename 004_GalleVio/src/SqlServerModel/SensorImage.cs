using System.Drawing;
using System.IO;

namespace GalleVio.SqlServerModel
{
    /// <summary>A photo of a sensor's place, kept in one of the sensor's numbered slots.</summary>
    public class SensorImage
    {
        public SensorImage() { }
        public SensorImage(int index) { Index = index; }

        public int Index { get; set; }
        public byte[] Bytes { get; set; }

        /// <summary>The slot holds a photo.</summary>
        public bool Exist => Bytes != null && Bytes.Length > 0;

        /// <summary>The photo, or null when the slot is empty.</summary>
        public Bitmap GetImage() => Exist ? new Bitmap(new MemoryStream(Bytes)) : null;
    }
}
