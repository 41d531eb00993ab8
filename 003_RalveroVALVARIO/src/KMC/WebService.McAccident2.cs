using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio.McAccidentStatus2;
using GalleVio.ServiceArgses;

namespace Ralvero.Valvario.KMC
{
    // The newer accident form (McAccident2Info, id = accident id) with its files (McAccident2File,
    // id = file id) and the staff lists (McAccident2StaffList).
    public partial class WebService
    {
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
