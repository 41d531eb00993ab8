using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.AzureDb;
using GalleVio.McAccidentStatus;
using GalleVio.McAccidentStatus2;
using GalleVio.ServiceArgses;

namespace Ralvero.Valvario.KMC
{
    // Machine accidents (kind McAccident, id = accident id) and their documents (McAccidentDocumentInfo
    // and McAccidentDocument, id = document id); the newer accident form McAccident2Info with its
    // files (McAccident2File, id = file id) and staff lists.
    public partial class WebService
    {
        public void AddMcAccident(McAccident accident)
        {
            if (string.IsNullOrEmpty(accident.Id)) accident.Id = NewId();
            Put(nameof(McAccident), accident.Id, accident);
        }

        /// <summary> Sets the accident to the state asked; an accident the server no longer has gives NeedsReLoad. </summary>
        public UpdateMcAccidentResult UpdateMcAccident(UpdateMcAccidentArgs args)
        {
            var accident = args.Accident;
            accident.State = args.State;
            try { Update(nameof(McAccident), accident.Id, accident); }
            catch (WebServiceException ex) when (ex.Code == "NotFound")
            {
                return new UpdateMcAccidentResult { Err = UpdateMcAccidentErr.NeedsReLoad, Accident = accident, Documents = new List<McAccidentDocumentInfo>() };
            }
            return new UpdateMcAccidentResult {
                Err = UpdateMcAccidentErr.OK, Accident = Get<McAccident>(nameof(McAccident), accident.Id),
                Documents = Find<McAccidentDocumentInfo>(nameof(McAccidentDocumentInfo), new { MaintenanceId = accident.Id }),
            };
        }

        public Dictionary<string, List<McAccident>> SearchDwhMcAccidents(McAccidentSearchCondition condition) =>
            Find<McAccident>(nameof(McAccident), condition).GroupBy(x => x.McId).ToDictionary(x => x.Key, x => x.ToList());

        public Dictionary<string, List<McAccidentDocumentInfo>> SearchDwhMcAccidentDocumentInfos(SearchMcAccidentDocumentInfoArgs args) =>
            Find<McAccidentDocumentInfo>(nameof(McAccidentDocumentInfo), args).GroupBy(x => x.MaintenanceId).ToDictionary(x => x.Key, x => x.ToList());

        public void AddMcAccidentDocument(AddMcAccidentDocumentArgs args)
        {
            if (string.IsNullOrEmpty(args.DocumentInfo.Id)) args.DocumentInfo.Id = NewId();
            Put("McAccidentDocument", args.DocumentInfo.Id, args.Bytes);
            Put(nameof(McAccidentDocumentInfo), args.DocumentInfo.Id, args.DocumentInfo);
        }

        public void DeleteMcAccidentDocument(DeleteMcAccidentDocumentArgs args)
        {
            Delete(nameof(McAccidentDocumentInfo), args.DocumentId);
            Delete("McAccidentDocument", args.DocumentId);
        }

        public List<byte> GetMcAccidentDocument(GetMcAccidentDocumentArgs args) =>
            Get<List<byte>>("McAccidentDocument", args.DocumentId) ?? throw new WebServiceException("NotFound", args.DocumentId);

        public List<McAccident2Info> SearchMcAccident2Infos(SearchMcAccident2InfoArgs args) =>
            Find<McAccident2Info>(nameof(McAccident2Info), args);

        public McAccident2Info GetMcAccident2Info(string id) => Get<McAccident2Info>(nameof(McAccident2Info), id);

        /// <summary>
        /// Adds (no Id) or overwrites the accident. One stored with another UpdatedDate than the one
        /// sent was edited meanwhile: refused unless ForceOverwrite. The files of DocsEdit are added
        /// and removed; their bytes are kept apart from the accident.
        /// </summary>
        public UpdateMcAccident2InfoResult UpdateMcAccident2Info(UpdateMcAccident2InfoArgs args)
        {
            var accident = args.Accident;
            var stored = string.IsNullOrEmpty(accident.Id) ? null : GetMcAccident2Info(accident.Id);
            if (stored != null && stored.UpdatedDate != accident.UpdatedDate && !args.ForceOverwrite)
                return new UpdateMcAccident2InfoResult { Success = false, IsAlreadyEdited = true, Accident = stored };
            if (stored == null)
            {
                accident.Id = accident.Id ?? NewId();
                accident.RequestedDate = DateTimeOffset.Now;
            }
            foreach (var file in args.DocsEdit?.RemoveDocs ?? new List<McAccident2FileInfo>())
            {
                Delete("McAccident2File", file.Id);
                accident.Docs.Files.RemoveAll(x => x.Id == file.Id);
            }
            foreach (var file in args.DocsEdit?.AddDocs ?? new List<McAccident2FileInfo>())
            {
                file.Id = NewId();
                Put("McAccident2File", file.Id, file.DataBytes);
                file.DataBytes = null;
                accident.Docs.Files.Add(file);
            }
            accident.UpdatedDate = DateTimeOffset.Now;
            Put(nameof(McAccident2Info), accident.Id, accident);
            return new UpdateMcAccident2InfoResult { Success = true, IsAlreadyEdited = false, Accident = accident };
        }

        public McAccident2FileInfo GetMcAccident2Document(GetMcAccident2DocumentArgs args)
        {
            var file = GetMcAccident2Info(args.AccidentId)?.Docs.Files.FirstOrDefault(x => x.Id == args.File?.Id)
                ?? throw new WebServiceException("NotFound", args.File?.Id);
            file.DataBytes = Get<byte[]>("McAccident2File", file.Id);
            return file;
        }

        public List<McAccident2StaffList> GetAllMcAccident2StaffList() => Find<McAccident2StaffList>(nameof(McAccident2StaffList));

        public void UpdateMcAccident2StaffList(UpdateMcAccident2StaffListArgs args)
        {
            if (string.IsNullOrEmpty(args.StaffList.Id)) args.StaffList.Id = NewId();
            Put(nameof(McAccident2StaffList), args.StaffList.Id, args.StaffList);
        }

        public void DeleteMcAccident2StaffList(DeleteMcAccident2StaffListArgs args) => Delete(nameof(McAccident2StaffList), args.Id);
    }
}
