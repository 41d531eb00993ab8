using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb
{
    public class ProcessEnd
    {
        public DateTime EndDate { get; set; }
        public string Span { get; set; }
        public DateTime StartDate { get; set; }
        public string ProcessName { get; set; }
        public string WorkPartsNo { get; set; }
        public string WorkPartsName { get; set; }
        public string MainPrgNo { get; set; }
        public string EquipmentName { get; set; }
    }
}
