using GalleVio.TimeBasedMaintenance;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Documents
{
    /// <summary>
    /// Holds maintenance documents grouped by McMaintenanceDocumentType, each key mapping to a list
    /// of infos.
    /// </summary>
    public interface IMcMaintenanceDocumentSeq
    {
        bool IsEditable { get; }
        bool WillImidiatelySend { get; }

        Dictionary<McMaintenanceDocumentType, List<McMaintenanceDocumentInfoBase>> Infos { get; }
        /// <summary>
        /// Only Add takes an owner window. Delete and Open work on an existing info only.
        /// </summary>
        void Add(IWin32Window owner, McMaintenanceDocumentType type);

        void Delete(McMaintenanceDocumentInfoBase info);

        void Open(McMaintenanceDocumentInfoBase info);

        bool HasDiff();
    }

    /// <summary>
    /// CanCreate is 0, so an unset form mode reads as the most editable one.
    /// </summary>
    public enum McMaintenanceDocumentFormMode
    {
        CanCreate,  // full editable, sent at once
        Edit,       // editable, sent at once
        Entry,      // editable, kept until the record is registered
        ViewDetail, // main info read-only
        View        // read-only
    }
}
