using System;
using System.Collections.Generic;
using GalleVio.TimeBasedMaintenance;

namespace GalleVio.AzureDb
{
    public partial class McAccidentDocumentInfo : McMaintenanceDocumentInfoBase
    {
    }
}
