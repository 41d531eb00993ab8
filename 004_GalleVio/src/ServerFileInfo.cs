using System;

namespace GalleVio
{
    /// <summary>A file as the server holds it.</summary>
    public class ServerFileInfo
    {
        public string Path { get; set; }
        public bool Exists { get; set; }
        public DateTime LastWriteDate { get; set; }
        public long Length { get; set; }

        /// <summary>The file name part of Path.</summary>
        public string Name => System.IO.Path.GetFileName(Path ?? "");

        public void CopyFrom(ServerFileInfo src)
        {
            Path = src.Path;
            Exists = src.Exists;
            LastWriteDate = src.LastWriteDate;
            Length = src.Length;
        }

        public override string ToString() => Path;
    }
}
