/*
 * Asks for one accident document by its document id.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetMcAccidentDocumentArgs
    {
        public string DocumentId { get; set; }
    }
}
