using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class SearchMcAccidentDocumentInfoArgs
    {
        /// <summary> The accidents whose documents are asked for. </summary>
        public List<string> MaintenanceIds { get; set; } = new List<string>();
    }
}
