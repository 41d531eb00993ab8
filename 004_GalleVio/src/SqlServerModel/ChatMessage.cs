/*
 * Maps one chat message row: its thread, its author, its text and date, and its attachments stored
 * as id/name pairs.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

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
        /// <summary>The files attached to the message: id and file name, in order.</summary>
        [Column] public List<KeyValuePair<string, string>> Attachments { get; set; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Swaps each pair so the name comes first. For example, Key "a1" with Value "x.pdf"
        /// becomes ("x.pdf", "a1"), and the list keeps its order.
        /// </summary>
        public List<(string attachmentName, string attachmentId)> GetAttachments() => Attachments.Select(x => (x.Value, x.Key)).ToList();
    }
}
