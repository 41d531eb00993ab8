using System.Collections.Generic;

namespace GalleVio.McAccidentStatus2
{
    /// <summary>The files attached to an accident report.</summary>
    public class McAccident2Docs
    {
        public List<McAccident2FileInfo> Files { get; set; } = new List<McAccident2FileInfo>();
    }
}
