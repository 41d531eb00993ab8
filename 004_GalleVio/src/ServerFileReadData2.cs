using System.IO;

namespace GalleVio
{
    /// <summary>A file read from the server: its info and its bytes.</summary>
    public class ServerFileReadData2
    {
        public ServerFileInfo Info { get; set; }
        public byte[] Data { get; set; }
    }
}
