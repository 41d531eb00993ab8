using System;

namespace GalleVio
{
    /// <summary>A notice of the bulletin board: when it was posted, its title and the page that shows it.</summary>
    public class BbsPost
    {
        public DateTime Date { get; set; }
        public string Title { get; set; } = "";
        public string Url { get; set; } = "";
    }
}
