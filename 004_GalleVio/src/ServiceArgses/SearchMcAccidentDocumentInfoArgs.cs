/*
 * Lists the maintenance ids whose accident document info is searched.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class SearchMcAccidentDocumentInfoArgs
    {
        public List<string> MaintenanceIds { get; set; } = new List<string>();
    }
}
