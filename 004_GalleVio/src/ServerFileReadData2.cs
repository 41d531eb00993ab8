using System.IO;

namespace GalleVio
{
    /// <summary>A file read from the server: its info, its bytes and, once written on this PC, the local file.</summary>
    public class ServerFileReadData2
    {
        public ServerFileInfo Info { get; set; }
        public FileInfo File { get; set; }
        public byte[] Values { get; set; }
    }
}
