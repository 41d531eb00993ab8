using System.Collections.Generic;

namespace GalleVio.McAccidentStatus2
{
    /// <summary>The files to add to and remove from an accident report with an update.</summary>
    public class McAccident2DocsEditInfo
    {
        public List<McAccident2FileInfo> AddDocs { get; set; } = new List<McAccident2FileInfo>();
        public List<McAccident2FileInfo> DelDocs { get; set; } = new List<McAccident2FileInfo>();
    }
}
