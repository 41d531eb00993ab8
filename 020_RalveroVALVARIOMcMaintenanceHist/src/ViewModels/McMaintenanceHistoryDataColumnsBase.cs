/*
 * Represents one list row, either a machine's scheduled inspection or an accident, behind a common
 * base that carries the machine and a single date used for sorting. Create chooses the subclass
 * from the runtime type of the first data element. Each subclass maps the date to its own field:
 * the inspection's scheduled date or the accident's occurred date.
 */
using System;
using System.Collections.Generic;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.SqlServerModel;
using GalleVio.TimeBasedMaintenance;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.McMaintenanceHistoryPlanPlugin.ViewModels
{
    /// <summary>A row of the history/plan list: an inspection (plan) or an accident (history) of a machine.</summary>
    internal abstract class McMaintenanceHistoryDataColumnsBase
    {
        public MachineInfo MachineInfo { get; }
        public abstract DateTime OccuredOrScheduledDate { get; }

        protected McMaintenanceHistoryDataColumnsBase(MachineInfo machineInfo) => MachineInfo = machineInfo;

        /// <summary>{ McMaintenanceItem, McInspection } or { McAccident, List&lt;McAccidentDocumentInfo&gt; }.</summary>
        public static McMaintenanceHistoryDataColumnsBase Create(MachineInfo machineInfo, params object[] data) =>
            data[0] is McAccident accident
                ? new McAccidentColumns(machineInfo, accident, (List<McAccidentDocumentInfo>)data[1])
                : new McInspectionColumns(machineInfo, (McMaintenanceItem)data[0], (McInspection)data[1]);
    }

    /// <summary>
    /// Create builds this type whenever data[0] is not an McAccident. In that case data[0] must be
    /// an McMaintenanceItem and data[1] an McInspection, or the casts throw.
    /// </summary>
    internal class McInspectionColumns : McMaintenanceHistoryDataColumnsBase
    {
        public McMaintenanceItem Item { get; }
        public McInspection Inspection { get; }
        public override DateTime OccuredOrScheduledDate => Inspection.ScheduledDate;

        public McInspectionColumns(MachineInfo machineInfo, McMaintenanceItem item, McInspection inspection) : base(machineInfo)
        {
            Item = item;
            Inspection = inspection;
        }
    }

    /// <summary>
    /// Keeps the accident and the document info list that Create receives as data[1], stored as
    /// passed.
    /// </summary>
    internal class McAccidentColumns : McMaintenanceHistoryDataColumnsBase
    {
        public McAccident Accident { get; }
        public List<McAccidentDocumentInfo> DocumentInfos { get; }
        public override DateTime OccuredOrScheduledDate => Accident.OccuredDate;

        public McAccidentColumns(MachineInfo machineInfo, McAccident accident, List<McAccidentDocumentInfo> documentInfos) : base(machineInfo)
        {
            Accident = accident;
            DocumentInfos = documentInfos;
        }
    }
}
