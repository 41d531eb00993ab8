/*
 * Holds chart-ready data for a man-machine chart. Each machine record groups its legend entries
 * into four lists, and each entry pairs a key, legend text and color with the time spans drawn for
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
    /// <summary>One machine's rows of the man-machine chart.</summary>
    public class ManMachineGraphData
    {
        public int McIndex { get; set; }
        public string McId { get; set; }
        public string McName { get; set; }
        public TimeSpan Duration { get; set; }
        /// <summary>
        /// The four lists start empty and are get-only, so callers fill them with Add rather than
        /// replace them.
        /// </summary>
        public List<ManMachineGraphItem> Man { get; } = new List<ManMachineGraphItem>();
        public List<ManMachineGraphItem> Multi { get; } = new List<ManMachineGraphItem>();
        public List<ManMachineGraphItem> Process { get; } = new List<ManMachineGraphItem>();
        public List<ManMachineGraphItem> Unknown { get; } = new List<ManMachineGraphItem>();
    }

    /// <summary>One legend entry of the chart and the spans drawn for it.</summary>
    public class ManMachineGraphItem
    {
        public ManMachineElementKey Key { get; }
        public string Legend { get; }
        public Color Color { get; }
        public TimePeriod[] Items { get; }

        /// <summary>
        /// The items array is stored by reference, so Items is the same array the caller passed in.
        /// </summary>
        public ManMachineGraphItem(ManMachineElementKey key, string legend, Color color, TimePeriod[] items)
        {
            Key = key;
            Legend = legend;
            Color = color;
            Items = items;
        }
    }
}
