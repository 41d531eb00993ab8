using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleVio.TimeBasedMaintenance;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Documents
{
    /// <summary>
    /// A record's documents by type: as loaded (SrcDocInfos) and as edited (DocInfos). In Entry mode new
    /// files wait here (Pending) until Refresh sends them once the record exists.
    /// </summary>
    public abstract class McMaintenanceDocumentCondition<T> where T : McMaintenanceDocumentInfoBase, new()
    {
        public Dictionary<McMaintenanceDocumentType, List<T>> SrcDocInfos { get; } = new Dictionary<McMaintenanceDocumentType, List<T>>();
        public Dictionary<McMaintenanceDocumentType, List<T>> DocInfos { get; set; } = new Dictionary<McMaintenanceDocumentType, List<T>>();
        public McMaintenanceDocumentFormMode Mode { get; set; }
        public T TemplateDocInfo { get; set; } = new T();
        public Dictionary<T, byte[]> Pending { get; } = new Dictionary<T, byte[]>();

        protected abstract McMaintenanceDocumentSeq<T> CreateSeq();

        /// <summary>Sends the kept files and deletes the removed ones; afterwards the edited set is the loaded one.</summary>
        public void Refresh()
        {
            var seq = CreateSeq();
            var docs = DocInfos.Values.SelectMany(x => x).ToList();
            foreach (var removed in SrcDocInfos.Values.SelectMany(x => x).Where(x => docs.Contains(x).Not()).ToList())
                seq.Delete(removed.Id);
            foreach (var pair in Pending.ToList())
            {
                pair.Key.MaintenanceId = TemplateDocInfo.MaintenanceId;
                seq.Registor(pair.Key, pair.Value);
            }
            Pending.Clear();
            SrcDocInfos.Clear();
            DocInfos.ToList().ForEach(x => SrcDocInfos.Add(x.Key, x.Value.ToList()));
        }

        /// <summary>Shows the list; true when the documents were changed.</summary>
        public bool ShowForm(IWin32Window owner, McMaintenanceDocumentSeq<T> seq)
        {
            using (var form = seq.CreateFormOf())
                form.ShowDialog(owner);
            return seq.Changed;
        }
    }
}
