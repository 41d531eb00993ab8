/*
 * Keeps an accident's documents grouped by type. Init splits a flat list into SrcDocInfos and an
 * editable copy, DocInfos. ShowForm opens the editing sequence on that state. Reflect writes the
 * edited groups back into a flat list and onto the accident. Init must run first, because Reflect
 * reads DocInfos and new documents take their ids from TemplateDocInfo.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Documents;
using GalleVio.AzureDb;
using GalleVio.ServiceArgses;
using GalleVio.TimeBasedMaintenance;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Documents
{
    public class McAccidentDocumentCondition : McMaintenanceDocumentCondition<McAccidentDocumentInfo>
    {
        public void Init(McAccident accident, List<McAccidentDocumentInfo> document, McMaintenanceDocumentFormMode mode, bool exceptreport = false)
        {
            // Clearing lets Init be called again without keeping groups from an earlier call.
            SrcDocInfos.Clear();
            DocInfos.Clear();
            Mode = mode;

            var types = new List<McMaintenanceDocumentType>()
            {
                McMaintenanceDocumentType.Broken,
                McMaintenanceDocumentType.Illustration
            };

            if ((exceptreport).Not())
            {
                types.Add(McMaintenanceDocumentType.Report);
            }

            // Documents whose Type is not among the chosen types are left out of both
            // dictionaries.
            types.ForEach(type =>
            {
                SrcDocInfos.Add(type, document.Where(x => x.Type == type).ToList());
            });

            // ToList gives each type its own new list, so edits to DocInfos leave the SrcDocInfos
            // lists unchanged.
            DocInfos = SrcDocInfos.ToDictionary(x => x.Key, x => x.Value.ToList());

            // The sequence copies McId and MaintenanceId from this seed into every document it
            // creates.
            TemplateDocInfo = new McAccidentDocumentInfo
            {
                McId = accident.McId,
                MaintenanceId = accident.Id,
            };
        }

        public void Reflect(McAccident accident, List<McAccidentDocumentInfo> documents)
        {
            var types = new List<McMaintenanceDocumentType>()
            {
                McMaintenanceDocumentType.Broken,
                McMaintenanceDocumentType.Illustration,
                McMaintenanceDocumentType.Report
            };

            // A type missing from DocInfos adds nothing, such as Report after Init with
            // exceptreport. The other groups are joined in Broken, Illustration, Report order.
            documents.Initialize(types.Select(x => DocInfos.ValueOrDefault(x, new List<McAccidentDocumentInfo>())).Flat());

            accident.SetHasDocuments(documents);
        }

        public bool ShowForm(System.Windows.Forms.IWin32Window owner, MachineInfo mcInfo = null, System.Drawing.Bitmap mcImg = null, McAccident accident = null)
        {
            var seq = new McAccidentDocumentSeq();
            seq.Init(this, mcInfo, mcImg, accident);
            return ShowForm(owner, seq);
        }

        protected override McMaintenanceDocumentSeq<McAccidentDocumentInfo> CreateSeq()
        {
            return new McAccidentDocumentSeq();
        }
    }
}
