using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb
{
    public class McAccidentDocumentInfo
    {
        public string MaintenanceId { get; set; }
        public string Id { get; set; }
        public string McId { get; set; }
        public TimeBasedMaintenance.McMaintenanceDocumentType Type { get; set; }
        public string Title { get; set; }
    }
}
