/*
 * Adds a machine accident document: its info record together with the file bytes.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class AddMcAccidentDocumentArgs
    {
        public AzureDb.McAccidentDocumentInfo DocumentInfo { get; set; }
        public byte[] Bytes { get; set; }
    }
}
