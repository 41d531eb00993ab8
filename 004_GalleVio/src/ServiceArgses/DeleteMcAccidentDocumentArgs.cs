/*
 * Names by its document id the accident document to delete.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class DeleteMcAccidentDocumentArgs
    {
        public string DocumentId { get; set; }
    }
}
