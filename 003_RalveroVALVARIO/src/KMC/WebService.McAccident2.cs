using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio.McAccidentStatus2;
using GalleVio.ServiceArgses;

namespace Ralvero.Valvario.KMC
{
    // The newer accident form (McAccident2Info, id = accident id, its files within) and the staff
    // lists (McAccident2StaffList).
    public partial class WebService
    {
        public List<McAccident2Info> SearchMcAccident2Infos(SearchMcAccident2InfoArgs args) =>
            Find<McAccident2Info>(nameof(McAccident2Info), args);

        public McAccident2Info GetMcAccident2Info(string id) => Get<McAccident2Info>(nameof(McAccident2Info), id);

        /// <summary>
        /// Adds (no Id) or overwrites the accident. One stored with another UpdatedDate than the one
        /// sent was edited meanwhile: refused unless ForceOverwrite. The files of DocsEdit are added
        /// and deleted (a file is known by its title and type).
        /// </summary>
        public UpdateMcAccident2InfoResult UpdateMcAccident2Info(UpdateMcAccident2InfoArgs args)
        {
            // The server works on what was sent: the caller's record stays as it was.
            var accident = Make<McAccident2Info>(args.Accident);
            var stored = string.IsNullOrEmpty(accident.Id) ? null : GetMcAccident2Info(accident.Id);
            if (stored != null && stored.UpdatedDate != accident.UpdatedDate && !args.ForceOverwrite)
                return new UpdateMcAccident2InfoResult { Success = false, IsAlreadyEdited = true, Accident = stored };
            if (stored == null)
            {
                accident.Id = string.IsNullOrEmpty(accident.Id) ? NewId() : accident.Id;
                accident.RequestedDate = DateTimeOffset.Now;
            }
            else accident.Docs.Files = stored.Docs.Files; // the files with their bytes as stored
            foreach (var file in FromJson<List<McAccident2FileInfo>>(ToJson(args.DocsEdit)?["DelDocs"]) ?? new List<McAccident2FileInfo>())
                accident.Docs.Files.RemoveAll(x => SameFile(x, file));
            accident.Docs.Files.AddRange(args.DocsEdit?.AddDocs ?? new List<McAccident2FileInfo>());
            accident.UpdatedDate = DateTimeOffset.Now;
            Put(nameof(McAccident2Info), accident.Id, accident);
            return new UpdateMcAccident2InfoResult { Success = true, IsAlreadyEdited = false, Accident = accident };
        }

        private static bool SameFile(McAccident2FileInfo a, McAccident2FileInfo b) => a.Title == b?.Title && a.Type == b?.Type;

        public McAccident2FileInfo GetMcAccident2Document(GetMcAccident2DocumentArgs args) =>
            GetMcAccident2Info(args.AccidentId)?.Docs.Files.FirstOrDefault(x => SameFile(x, args.File))
                ?? throw new WebServiceException("NotFound", args.File?.Title);

        public List<McAccident2StaffList> GetAllMcAccident2StaffList() => Find<McAccident2StaffList>(nameof(McAccident2StaffList));

        public void UpdateMcAccident2StaffList(UpdateMcAccident2StaffListArgs args)
        {
            if (string.IsNullOrEmpty(args.StaffList.Id)) args.StaffList.Id = NewId();
            Put(nameof(McAccident2StaffList), args.StaffList.Id, args.StaffList);
        }

        public void DeleteMcAccident2StaffList(DeleteMcAccident2StaffListArgs args) => Delete(nameof(McAccident2StaffList), args.Id);
    }
}
