using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class SensorDisplayInfo
    {
        [Column] public System.Drawing.Color BackColor { get; set; }
        [Column] public System.Drawing.Color ForeColor { get; set; }
        [Column] public string StateText { get; set; }
    }
}
