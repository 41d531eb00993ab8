using System.Collections.Generic;
using GalleVio;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.AzureDb;
using GalleVio.McAccidentStatus;
using GalleVio.McAccidentStatus2;
using GalleVio.ServiceArgses;

namespace Ralvero.Valvario.KMC.Plugin
{
    public partial interface IWebService
    {
        void AddMcAccident(McAccident accident);
        UpdateMcAccidentResult UpdateMcAccident(UpdateMcAccidentArgs args);
        /// <summary> Accidents by machine id. </summary>
        Dictionary<string, List<McAccident>> SearchDwhMcAccidents(McAccidentSearchCondition condition);
        /// <summary> Document infos by accident id. </summary>
        Dictionary<string, List<McAccidentDocumentInfo>> SearchDwhMcAccidentDocumentInfos(SearchMcAccidentDocumentInfoArgs args);
        void AddMcAccidentDocument(AddMcAccidentDocumentArgs args);
        void DeleteMcAccidentDocument(DeleteMcAccidentDocumentArgs args);
        List<byte> GetMcAccidentDocument(GetMcAccidentDocumentArgs args);
        List<McAccident2Info> SearchMcAccident2Infos(SearchMcAccident2InfoArgs args);
        McAccident2Info GetMcAccident2Info(string id);
        UpdateMcAccident2InfoResult UpdateMcAccident2Info(UpdateMcAccident2InfoArgs args);
        McAccident2FileInfo GetMcAccident2Document(GetMcAccident2DocumentArgs args);
        List<McAccident2StaffList> GetAllMcAccident2StaffList();
        void UpdateMcAccident2StaffList(UpdateMcAccident2StaffListArgs args);
        void DeleteMcAccident2StaffList(DeleteMcAccident2StaffListArgs args);
    }
}
