/*
 * One process-end record. CopyFrom overwrites every settable property with another record's values
 * by reflection.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb
{
    public class ProcessEnd
    {
        public string McId { get; set; }
        public DateTime EndDate { get; set; }
        public TimeSpan Span { get; set; }
        public DateTime StartDate { get; set; }
        public string ProcessName { get; set; }
        public string WorkPartsNo { get; set; }
        public string WorkPartsName { get; set; }
        public string MainPrgNo { get; set; }
        public string EquipmentName { get; set; }
        /// <summary>送り速度オーバーライドの平均 [%]</summary>
        public double AverageFeedOverride { get; set; }

        /// <summary>
        /// Format "0" rounds to a whole number, so 97.6 gives "98".
        /// </summary>
        public string AverageFeedOverrideStr => AverageFeedOverride.ToString("0");

        public void CopyFrom(ProcessEnd src)
        {
            // CanWrite skips the computed AverageFeedOverrideStr. A null src throws.
            foreach (var p in typeof(ProcessEnd).GetProperties())
                if (p.CanWrite)
                    p.SetValue(this, p.GetValue(src));
        }
    }
}
