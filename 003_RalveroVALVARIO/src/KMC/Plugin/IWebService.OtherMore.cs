/*
 * Declares plug-in calls for machine documents, drive info, tool specs, machine operations and
 * factory comparison aggregates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GalleVio;
using GalleVio.FactoryComparison;
using GalleVio.McDocuments;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using Ralvero.VALVARIO.KMLib.ToolRelated;

namespace Ralvero.Valvario.KMC.Plugin
{
    public partial interface IWebService
    {
        List<McDocumentInfo> GetMcDocumentInfos(string mcId);
        List<byte> GetMcDocument(string docId);
        /// <summary>
        /// Documents are added by machine id and a local FileInfo but read and removed by a
        /// document id string.
        /// </summary>
        void AddMcDocument(string mcId, System.IO.FileInfo file, McDocumentType type, string user);
        void RemoveMcDocument(string docId);
        List<DriveInfoData> GetDriveInfo();
        List<ToolBase> GetToolSpecList(GetToolSpecListArgs args);
        List<OperationInfo> GetOperations(List<string> mcIds, bool latestOnly);
        List<Aggregate> GetFactoryComparisonData(SearchCondition condition);
    }
}
