/*
 * Stores machine accidents and their attached documents, with the accident id used as the
 * documents' MaintenanceId. A document is two records under the same id: its info and its bytes.
 * The bytes are stored before the info and deleted after it. Updates report an accident the server
 * no longer has as NeedsReLoad instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.AzureDb;
using GalleVio.McAccidentStatus;
using GalleVio.ServiceArgses;

namespace Ralvero.Valvario.KMC
{
    // Machine accidents (kind McAccident, id = accident id) and their documents (McAccidentDocumentInfo
    // and McAccidentDocument, id = document id).
    public partial class WebService
    {
        /// <summary>
        /// A caller that sends no Id gets a new one, set on its object. A sent Id overwrites any
        /// accident stored under it.
        /// </summary>
        public void AddMcAccident(McAccident accident)
        {
            if (string.IsNullOrEmpty(accident.Id)) accident.Id = NewId();
            Put(nameof(McAccident), accident.Id, accident);
        }

        /// <summary> Sets the accident to the state asked; an accident the server no longer has gives NeedsReLoad. </summary>
        public UpdateMcAccidentResult UpdateMcAccident(UpdateMcAccidentArgs args)
        {
            // The state is set on the caller's own object, so it changes even when the update
            // fails.
            var accident = args.Accident;
            accident.State = args.State;
            // Update, unlike Put, fails on a missing record; that failure is caught here and
            // turned into a result.
            try { Update(nameof(McAccident), accident.Id, accident); }
            catch (WebServiceException ex) when (ex.Code == "NotFound")
            {
                // Echoes back the sent accident with no documents, so the caller can reload its
                // list.
                return new UpdateMcAccidentResult { Err = UpdateMcAccidentErr.NeedsReLoad, Accident = accident, Documents = new List<McAccidentDocumentInfo>() };
            }
            // Rereads the accident from the store and gets its documents, found by MaintenanceId
            // equal to the accident id.
            return new UpdateMcAccidentResult {
                Err = UpdateMcAccidentErr.OK, Accident = Get<McAccident>(nameof(McAccident), accident.Id),
                Documents = Find<McAccidentDocumentInfo>(nameof(McAccidentDocumentInfo), new { MaintenanceId = accident.Id }),
            };
        }

        /// <summary> The accidents of the machines selected that occurred in the period, less those completed before CompletedMinEndDate. </summary>
        public Dictionary<string, List<McAccident>> SearchDwhMcAccidents(McAccidentSearchCondition condition) =>
            Find<McAccident>(nameof(McAccident), new {
                condition.McIdFilterEnabled, condition.SelectedMcIdList, MinOccuredDate = condition.FromDate, MaxOccuredDate = condition.ToDate })
                .Where(x => x.State != McAccidentState.Complete || x.EndDate >= condition.CompletedMinEndDate)
                .GroupBy(x => x.McId).ToDictionary(x => x.Key, x => x.ToList());

        /// <summary>
        /// Groups the documents by accident id. Accidents with no documents have no key.
        /// </summary>
        public Dictionary<string, List<McAccidentDocumentInfo>> SearchDwhMcAccidentDocumentInfos(SearchMcAccidentDocumentInfoArgs args) =>
            Find<McAccidentDocumentInfo>(nameof(McAccidentDocumentInfo), args).GroupBy(x => x.MaintenanceId).ToDictionary(x => x.Key, x => x.ToList());

        public void AddMcAccidentDocument(AddMcAccidentDocumentArgs args)
        {
            // The id is set before both puts, so the bytes and the info share it.
            if (string.IsNullOrEmpty(args.DocumentInfo.Id)) args.DocumentInfo.Id = NewId();
            Put("McAccidentDocument", args.DocumentInfo.Id, args.Bytes);
            Put(nameof(McAccidentDocumentInfo), args.DocumentInfo.Id, args.DocumentInfo);
        }

        public void DeleteMcAccidentDocument(DeleteMcAccidentDocumentArgs args)
        {
            Delete(nameof(McAccidentDocumentInfo), args.DocumentId);
            Delete("McAccidentDocument", args.DocumentId);
        }

        /// <summary>
        /// Turns the stored bytes into a list, and throws NotFound with the document id when there
        /// are none.
        /// </summary>
        public List<byte> GetMcAccidentDocument(GetMcAccidentDocumentArgs args) =>
            Get<byte[]>("McAccidentDocument", args.DocumentId)?.ToList() ?? throw new WebServiceException("NotFound", args.DocumentId);
    }
}
