using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.Plugin
{
    public class WelderProductivityResult
    {
        public string Country { get; set; }
        public string Company { get; set; }
        public string Factory { get; set; }
        public string Building { get; set; }
        public string LineName { get; set; }
        public string EquipmentName { get; set; }
        public string PartsNo { get; set; }
        public string ProcessName { get; set; }
        public double CycleTimeAvg { get; set; }
    }
}
