/*
 * Declares the plug-in calls for McAccident2 records and their staff lists. Records can be
 * searched, fetched by id, updated and have a document fetched.
 */
using System.Collections.Generic;
using GalleVio.McAccidentStatus2;
using GalleVio.ServiceArgses;

namespace Ralvero.Valvario.KMC.Plugin
{
    public partial interface IWebService
    {
        List<McAccident2Info> SearchMcAccident2Infos(SearchMcAccident2InfoArgs args);
        McAccident2Info GetMcAccident2Info(string id);
        UpdateMcAccident2InfoResult UpdateMcAccident2Info(UpdateMcAccident2InfoArgs args);
        McAccident2FileInfo GetMcAccident2Document(GetMcAccident2DocumentArgs args);
        /// <summary>
        /// Staff lists are read all at once with no argument; update and delete return nothing.
        /// </summary>
        List<McAccident2StaffList> GetAllMcAccident2StaffList();
        void UpdateMcAccident2StaffList(UpdateMcAccident2StaffListArgs args);
        void DeleteMcAccident2StaffList(DeleteMcAccident2StaffListArgs args);
    }
}
