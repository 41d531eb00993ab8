/*
 * Holds one machine accident record as plain settable properties in a partial class.
 * MaintenanceStaffMailAddress starts empty, while the other strings start null.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.AzureDb
{
    public partial class McAccident
    {
        public string Id { get; set; }
        public string McId { get; set; }
        public string WorkClassification { get; set; }
        public string McMaintenanceClassification { get; set; }
        public string CauseClassification { get; set; }
        public DateTime EndDate { get; set; }
        public string MaintenanceStaffMailAddress { get; set; } = "";
        public GalleVio.McAccidentStatus.McAccidentState State { get; set; }
        public string CurrencySymbol { get; set; }
        /// <summary>
        /// This is static, so one value is shared by every instance, unlike the per-record
        /// CurrencySymbol.
        /// </summary>
        public static string DefaultCurrencySymbol { get; set; }
        public DateTime OccuredDate { get; set; }
        public GalleVio.TimeBasedMaintenance.ImpactLevel ImpactLevel { get; set; }
    }
}
