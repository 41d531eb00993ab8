/*
 * Connects the shared document-editing sequence to accident documents. It opens
 * McAccidentDocumentForm, builds new document infos from the condition's template ids, and passes
 * uploads, deletions and binary fetches to the viewer's accident-document service calls.
 */
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Documents;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.AzureDb;
using GalleVio.ServiceArgses;
using GalleVio.TimeBasedMaintenance;
using System.Collections.Generic;
using static Ralvero.VALVARIO.McAccidentStatusPlugin.ViewerPlugin;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Documents
{
    public class McAccidentDocumentSeq : McMaintenanceDocumentSeq<McAccidentDocumentInfo>
    {
        /// <summary>
        /// Starts as an empty McAccident. Init replaces it with whatever it is given, which can be
        /// null when the condition's ShowForm uses its default.
        /// </summary>
        public McAccident Accident { get; private set; } = new McAccident();

        public void Init(McMaintenanceDocumentCondition<McAccidentDocumentInfo> srcCondition, KMLib.MachineInfo mcInfo, System.Drawing.Bitmap mcImg, McAccident accident)
        {
            base.Init(srcCondition, mcInfo, mcImg);
            Accident = accident;
        }

        protected override string DownloadDirName => "BrokenFix";

        protected override McMaintenanceDocumentFormBase CreateForm() => new McAccidentDocumentForm(this);

        /// <summary>
        /// Copies McId and MaintenanceId from the template that McAccidentDocumentCondition.Init
        /// set from the accident, so new documents belong to that accident.
        /// </summary>
        protected override McAccidentDocumentInfo CreateInfoInner()
        {
            return new McAccidentDocumentInfo
            {
                McId = SrcCondition.TemplateDocInfo.McId,
                MaintenanceId = SrcCondition.TemplateDocInfo.MaintenanceId
            };
        }

        public override string GetFormName()
        {
            // Resource string 1 under the condition's key, followed by a suffix chosen by Mode.
            return ResStr(1) + Mode.FormNameFooter();
        }

        public override void Registor(McAccidentDocumentInfo info, byte[] bytes)
        {
            Program.Viewer.Service.AddMcAccidentDocument(new AddMcAccidentDocumentArgs
            {
                DocumentInfo = info,
                Bytes = bytes
            });
        }

        public override void Delete(string id)
        {
            Program.Viewer.Service.DeleteMcAccidentDocument(new DeleteMcAccidentDocumentArgs
            {
                DocumentId = id
            });
        }

        public override List<byte> GetBinaries(string id)
        {
            return Program.Viewer.Service.GetMcAccidentDocument(new GetMcAccidentDocumentArgs
            {
                DocumentId = id
            });
        }

        /// <summary>
        /// Looks strings up under the McAccidentDocumentCondition key, not under this class's name.
        /// </summary>
        static string ResStr(int no) { return ViewerPlugin.ResStr.Get(nameof(McAccidentDocumentCondition), no); }
    }
}
