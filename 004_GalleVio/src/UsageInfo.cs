using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class UsageInfo
    {
        public DateTime Date { get; set; }
        public string Account { get; set; }
        public string Name { get; set; }
        public string Company { get; set; }
        public string Location { get; set; }
        public string Department { get; set; }
        public string Group { get; set; }
        public string Division { get; set; }
        public string Mail { get; set; }
        public string Country { get; set; }
        public int LoginCount { get; set; }
        public double LoginTime { get; set; }
        public int DataGetCount { get; set; }
    }
}
