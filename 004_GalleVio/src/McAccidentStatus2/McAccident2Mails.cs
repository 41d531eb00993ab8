using System.Collections.Generic;

namespace GalleVio.McAccidentStatus2
{
    /// <summary>The mail addresses and the mail groups (by id) a report goes to.</summary>
    public class McAccident2Mails
    {
        public List<string> AddressList { get; set; } = new List<string>();
        public List<string> GroupIdList { get; set; } = new List<string>();
    }
}
