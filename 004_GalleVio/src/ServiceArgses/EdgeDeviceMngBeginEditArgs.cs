/*
 * Lists the target ids to begin editing; the list starts empty.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class EdgeDeviceMngBeginEditArgs
    {
        public List<string> TargetIds { get; set; } = new List<string>();
    }
}
