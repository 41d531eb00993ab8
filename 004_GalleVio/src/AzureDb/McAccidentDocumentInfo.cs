using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb
{
    public partial class McAccidentDocumentInfo
    {
        public string MaintenanceId { get; set; }
        public string Id { get; set; }
        public string McId { get; set; }
    }
}
