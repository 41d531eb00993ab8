using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ChatMessage
    {
        [Column] public string ThreadId { get; set; }
        [Column] public string Id { get; set; }
        [Column] public string CreaterId { get; set; }
        [Column] public string Text { get; set; }
        [Column] public DateTime CreateDate { get; set; }
        [Column] public string CreaterCompany { get; set; }
        [Column] public string CreaterName { get; set; }
    }
}
