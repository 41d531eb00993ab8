/*
 * Part of the service interface for machine accidents: adding and updating them, searching
 * accidents and their document infos, and adding, deleting and fetching documents.
 */
using System.Collections.Generic;
using GalleVio;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.AzureDb;
using GalleVio.McAccidentStatus;
using GalleVio.ServiceArgses;

namespace Ralvero.Valvario.KMC.Plugin
{
    public partial interface IWebService
    {
        /// <summary>
        /// Adding takes the accident itself, while updating goes through an args object and returns
        /// its own result type.
        /// </summary>
        void AddMcAccident(McAccident accident);
        UpdateMcAccidentResult UpdateMcAccident(UpdateMcAccidentArgs args);
        /// <summary> Accidents by machine id. </summary>
        Dictionary<string, List<McAccident>> SearchDwhMcAccidents(McAccidentSearchCondition condition);
        /// <summary> Document infos by accident id. </summary>
        Dictionary<string, List<McAccidentDocumentInfo>> SearchDwhMcAccidentDocumentInfos(SearchMcAccidentDocumentInfoArgs args);
        void AddMcAccidentDocument(AddMcAccidentDocumentArgs args);
        void DeleteMcAccidentDocument(DeleteMcAccidentDocumentArgs args);
        /// <summary>
        /// The document content comes back as a list of bytes.
        /// </summary>
        List<byte> GetMcAccidentDocument(GetMcAccidentDocumentArgs args);
    }
}
