/*
 * Binds the generic document list to a maintenance item. New documents take the item's machine id
 * and record id from the condition's template. Uploads, deletes and downloads each go straight to
 * the service's accident-document calls.
 */
using System.Collections.Generic;
using GalleVio.AzureDb;
using GalleVio.ServiceArgses;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Documents
{
    /// <summary>The document list of a maintenance item, through the service's document calls.</summary>
    public class McMaintenanceDocumentSeq : McMaintenanceDocumentSeq<McAccidentDocumentInfo>
    {
        protected override string DownloadDirName => "Maintenance";

        protected override McMaintenanceDocumentFormBase CreateForm() => new McMaintenanceDocumentFormBase(this) { Text = GetFormName() };

        /// <summary>
        /// Copying both ids from TemplateDocInfo ties every new document to the item, so a search
        /// by its MaintenanceId returns it.
        /// </summary>
        protected override McAccidentDocumentInfo CreateInfoInner() => new McAccidentDocumentInfo
        {
            McId = SrcCondition.TemplateDocInfo.McId,
            MaintenanceId = SrcCondition.TemplateDocInfo.MaintenanceId
        };

        /// <summary>
        /// The title is resource entry 1 followed by the mode's suffix.
        /// </summary>
        public override string GetFormName() => App.ResStr.Get(nameof(McMaintenanceDocumentSeq), 1) + Mode.FormNameFooter();

        public override void Registor(McAccidentDocumentInfo info, byte[] bytes) =>
            App.Service.AddMcAccidentDocument(new AddMcAccidentDocumentArgs { DocumentInfo = info, Bytes = bytes });

        public override void Delete(string id) => App.Service.DeleteMcAccidentDocument(new DeleteMcAccidentDocumentArgs { DocumentId = id });

        public override List<byte> GetBinaries(string id) => App.Service.GetMcAccidentDocument(new GetMcAccidentDocumentArgs { DocumentId = id });
    }
}
