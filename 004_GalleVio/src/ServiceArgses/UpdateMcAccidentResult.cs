/*
 * Returns an accident, its document list (empty rather than null by default) and an
 * UpdateMcAccidentErr that tells how the update ended.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class UpdateMcAccidentResult
    {
        public List<AzureDb.McAccidentDocumentInfo> Documents { get; set; } = new List<AzureDb.McAccidentDocumentInfo>();
        public AzureDb.McAccident Accident { get; set; }
        public UpdateMcAccidentErr Err { get; set; }
    }
}
