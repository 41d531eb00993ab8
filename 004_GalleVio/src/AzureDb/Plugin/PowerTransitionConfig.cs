using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb.Plugin
{
    public class PowerTransitionConfig : PropertiesConfigBase
    {
        public DateTime SpanStart { get; set; }
        public DateTime SpanEnd { get; set; }
    }
}
