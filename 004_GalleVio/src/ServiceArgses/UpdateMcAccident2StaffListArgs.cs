/*
 * Carries one accident staff list for the service to store.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class UpdateMcAccident2StaffListArgs
    {
        public McAccidentStatus2.McAccident2StaffList StaffList { get; set; }
    }
}
