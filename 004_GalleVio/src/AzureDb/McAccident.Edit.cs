/*
 * Holds the editable fields of a machine accident record and keeps them in range. Text fields
 * start as empty strings, and Money starts at InvalidMoney (-1). Validate brings man hours and any
 * entered money into their ranges. SetHasDocuments derives three flags from a document list, and
 * Copy makes a shallow duplicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio.TimeBasedMaintenance;
using Ralvero.Common.Data;

namespace GalleVio.AzureDb
{
    // The members the accident screens (030) edit and check.
    public partial class McAccident
    {
        public string MaintenanceName { get; set; } = "";
        public string Content { get; set; } = "";
        public DateTime StartDate { get; set; }
        public double PlannedManHours { get; set; }
        public double ActualManHours { get; set; }
        /// <summary>Money equal to this means not entered.</summary>
        public double InvalidMoney => -1;
        /// <summary>
        /// Starting at -1 means a new record counts as money not entered until a value is set.
        /// </summary>
        public double Money { get; set; } = -1;
        /// <summary>
        /// Both ranges are rebuilt on each get. Man hours run from 0 to 99999.9 and money from 0 to
        /// 999999999999.
        /// </summary>
        public Range<double> ManHoursRange => new Range<double>(0, 99999.9, 0.1);
        public Range<double> MoneyRange => new Range<double>(0, 999999999999, 1);
        public string McPartsName { get; set; } = "";
        public string McPartsMaker { get; set; } = "";
        public string McPartsNo { get; set; } = "";
        public string Remarks { get; set; } = "";
        public string JudgmentCriteria { get; set; } = "";
        public string Causes { get; set; } = "";
        public string TreatmentDetails { get; set; } = "";
        public string RecurrencePreventions { get; set; } = "";
        public string InspectionItemsAndResults { get; set; } = "";
        public string NumericalData { get; set; } = "";
        public bool HasManuals { get; set; }
        public bool HasQuotations { get; set; }
        public bool HasReports { get; set; }

        /// <summary>Sets the Has* flags from the documents' types.</summary>
        public void SetHasDocuments(List<McAccidentDocumentInfo> documents)
        {
            // Each flag is true when at least one document has that type. An empty list clears all
            // three flags, and other document types set none.
            HasManuals = documents.Any(x => x.Type == McMaintenanceDocumentType.Manual);
            HasQuotations = documents.Any(x => x.Type == McMaintenanceDocumentType.Quotation);
            HasReports = documents.Any(x => x.Type == McMaintenanceDocumentType.Report);
        }

        /// <summary>Brings the numbers into their ranges (money not entered stays so).</summary>
        public void Validate()
        {
            PlannedManHours = ManHoursRange.ValidateValue(PlannedManHours);
            ActualManHours = ManHoursRange.ValidateValue(ActualManHours);
            // The check keeps the -1 marker away from ValidateValue, because -1 lies below
            // MoneyRange's lower bound of 0.
            if (Money != InvalidMoney) Money = MoneyRange.ValidateValue(Money);
        }

        /// <summary>
        /// MemberwiseClone is shallow: reference-typed fields of the copy share their objects with
        /// this instance.
        /// </summary>
        public McAccident Copy() => (McAccident)MemberwiseClone();
    }
}
