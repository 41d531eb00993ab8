/*
 * A tool entry that adds where it is used, from country, company and factory down to building,
 * line and equipment, plus remarks, as mapped columns.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ToolingList : GalleVio.AzureDb.LoggerTool
    {
        [Column] public string Country { get; set; }
        [Column] public string Company { get; set; }
        [Column] public string Factory { get; set; }
        [Column] public string Building { get; set; }
        [Column] public string LineName { get; set; }
        [Column] public string EquipmentName { get; set; }
        [Column] public string Remarks { get; set; }
    }
}
