/*
 * A named staff list with its id and members; Staffs starts as an empty list.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.McAccidentStatus2
{
    public class McAccident2StaffList
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public List<McAccident2StaffInfo> Staffs { get; set; } = new List<McAccident2StaffInfo>();
    }
}
