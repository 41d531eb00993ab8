/*
 * Maps one maintenance item of a machine: its start and end dates, and a cycle given as the count
 * MaintenanceCycle in the unit CycleUnit.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class McMaintenanceItem
    {
        [Column] public DateTime EndDate { get; set; }
        [Column] public DateTime StartDate { get; set; }
        [Column] public int MaintenanceCycle { get; set; }
        [Column] public string CycleUnit { get; set; }
        [Column] public string McId { get; set; }
        [Column] public string Id { get; set; }
    }
}
