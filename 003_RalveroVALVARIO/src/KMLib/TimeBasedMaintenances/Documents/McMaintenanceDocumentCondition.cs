using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalleVio.AzureDb;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using GalleVio.TimeBasedMaintenance;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Documents
{
    /// <summary>
    /// The documents of a maintenance item: report templates and manuals (the item's documents panel).
    /// They are kept by the service's document calls, which key a document by its maintenance record
    /// (MaintenanceId), an accident's or, here, an item's.
    /// </summary>
    public class McMaintenanceDocumentCondition : McMaintenanceDocumentCondition<McAccidentDocumentInfo>
    {
        static List<McMaintenanceDocumentType> Types => new List<McMaintenanceDocumentType> { McMaintenanceDocumentType.Report, McMaintenanceDocumentType.Manual };

        public void Init(McMaintenanceItem item, McMaintenanceDocumentFormMode mode)
        {
            SrcDocInfos.Clear();
            Mode = mode;
            var docs = App.Service.SearchDwhMcAccidentDocumentInfos(new SearchMcAccidentDocumentInfoArgs { MaintenanceIds = new List<string> { item.Id } })
                .ValueOrDefault(item.Id) ?? new List<McAccidentDocumentInfo>();
            Types.ForEach(type => SrcDocInfos.Add(type, docs.Where(x => x.Type == type).ToList()));
            DocInfos = SrcDocInfos.ToDictionary(x => x.Key, x => x.Value.ToList());
            TemplateDocInfo = new McAccidentDocumentInfo { McId = item.McId, MaintenanceId = item.Id };
        }

        /// <summary>Shows the list; with sendsKept the files kept (Entry mode) are sent when it closes. True when changed.</summary>
        public bool ShowForm(IWin32Window owner, MachineInfo mcInfo, Bitmap mcImg, McMaintenanceItem item, bool sendsKept)
        {
            var seq = new McMaintenanceDocumentSeq();
            seq.Init(this, mcInfo, mcImg);
            var changed = ShowForm(owner, seq);
            if (changed && sendsKept) Refresh();
            return changed;
        }

        protected override McMaintenanceDocumentSeq<McAccidentDocumentInfo> CreateSeq() => new McMaintenanceDocumentSeq();
    }
}
