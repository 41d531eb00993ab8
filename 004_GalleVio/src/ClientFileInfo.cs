using System;

namespace GalleVio
{
    /// <summary>A file as the client holds it, sent to the server to compare with the server's copy.</summary>
    public class ClientFileInfo
    {
        public string Path { get; set; }
        public bool Exists { get; set; }
        public DateTime LastWriteDate { get; set; }
        public long Length { get; set; }
    }
}
