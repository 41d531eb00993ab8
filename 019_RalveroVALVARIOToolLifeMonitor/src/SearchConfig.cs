/*
 * Settings section listing the machine IDs the monitor shows; it starts empty, so no machine is
 * shown.
 */
using System.Collections.Generic;
using GalleVio;

namespace Ralvero.VALVARIO.ToolLifeMonitor
{
    /// <summary>The machines the monitor shows.</summary>
    internal class SearchConfig : PropertiesConfigBase
    {
        public List<string> SelectedMcs { get; set; } = new List<string>();
    }
}
