using System;

namespace GalleVio
{
    /// <summary>A post of the bulletin board: when it was posted and where it is read.</summary>
    public class BbsPost
    {
        public DateTime Date { get; set; }
        public string Url { get; set; } = "";
    }
}
