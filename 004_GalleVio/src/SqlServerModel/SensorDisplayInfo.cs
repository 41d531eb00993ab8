/*
 * How a sensor's state is shown: background and text colours and the state text.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.SqlServerModel
{
    public class SensorDisplayInfo
    {
        public System.Drawing.Color BackColor { get; set; }
        public System.Drawing.Color ForeColor { get; set; }
        public string StateText { get; set; }
    }
}
