/*
 * Names by a single id the accident staff list to delete.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class DeleteMcAccident2StaffListArgs
    {
        public string Id { get; set; }
    }
}
