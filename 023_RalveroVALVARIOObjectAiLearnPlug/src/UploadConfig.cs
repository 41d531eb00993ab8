using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    /// <summary>アップロード条件: the JPEG images, or the MP4 videos to take PickupNum frames from, of one folder.</summary>
    public class UploadConfig
    {
        public string FolderPath { get; set; } = "";

        public bool IsMovie { get; set; }

        /// <summary>Frames taken from each video, evenly spaced.</summary>
        public int PickupNum { get; set; } = 10;

        public List<FileInfo> GetTargetFiles()
        {
            var dir = new DirectoryInfo(FolderPath);
            if (FolderPath.Trim() == "" || !dir.Exists)
                return new List<FileInfo>();
            var exts = IsMovie ? new[] { ".mp4" } : new[] { ".jpg", ".jpeg" };
            return dir.GetFiles().Where(x => exts.Contains(x.Extension.ToLowerInvariant())).OrderBy(x => x.Name).ToList();
        }
    }
}
