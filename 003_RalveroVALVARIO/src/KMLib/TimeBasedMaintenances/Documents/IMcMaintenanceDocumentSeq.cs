using GalleVio.TimeBasedMaintenance;
using System.Collections.Generic;
using System.Windows.Forms;
using static Ralvero.VALVARIO.KMLib.Common.ResFormHandle;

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
    /// FullEditableImmediate is 0, so an unset form mode reads as the most editable one.
    /// </summary>
    public enum McMaintenanceDocumentFormMode
    {
        FullEditableImmediate,
        EditableImmediate,
        EditableKeep,
        MainReadonly,
        Readonly
    }
}
