using System.Collections.Generic;
using GalleVio.AzureDb;

namespace GalleVio.ServiceArgses
{
    public class UpdateMcAccidentResult
    {
        public UpdateMcAccidentErr Err { get; set; }
        public McAccident Accident { get; set; }
        public List<McAccidentDocumentInfo> Documents { get; set; } = new List<McAccidentDocumentInfo>();
    }
}
