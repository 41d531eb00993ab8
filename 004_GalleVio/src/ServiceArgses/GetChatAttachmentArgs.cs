/*
 * Names one chat attachment by its own id, its thread id and its message id.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetChatAttachmentArgs
    {
        public string AttachmentId { get; set; }
        public string ThreadId { get; set; }
        public string MessageId { get; set; }
    }
}
