using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalleVio;
using GalleVio.FactoryComparison;
using GalleVio.McDocuments;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using Ralvero.VALVARIO.KMLib.ToolRelated;

namespace Ralvero.Valvario.KMC
{
    // Machine documents (McDocumentInfo and McDocument, id = document id), the server's drives
    // (DriveInfo), tool specs (ToolSpec), operation states (Operation) and factory comparisons.
    public partial class WebService
    {
        public List<McDocumentInfo> GetMcDocumentInfos(string mcId) => Find<McDocumentInfo>(nameof(McDocumentInfo), new { McId = mcId });
        public List<byte> GetMcDocument(string docId) => Get<List<byte>>("McDocument", docId) ?? throw new WebServiceException("NotFound", docId);

        public void AddMcDocument(string mcId, FileInfo file, McDocumentType type, string user)
        {
            var id = NewId();
            Put("McDocument", id, File.ReadAllBytes(file.FullName).ToList());
            Put(nameof(McDocumentInfo), id, Make<McDocumentInfo>(new { Id = id, McId = mcId, FileName = file.Name, Type = type, User = user, Date = DateTime.Now }));
        }

        public void RemoveMcDocument(string docId)
        {
            Delete(nameof(McDocumentInfo), docId);
            Delete("McDocument", docId);
        }

        /// <summary> The server's drives (kind DriveInfo, from its data). </summary>
        public List<DriveInfoData> GetDriveInfo() => Find<DriveInfoData>("DriveInfo");

        public List<ToolBase> GetToolSpecList(GetToolSpecListArgs args) => Find<ToolBase>("ToolSpec", new { args.ArticleNumber });
        /// <summary> The operation states the loggers wrote (WriteOperation) of the machines. </summary>
        public List<OperationInfo> GetOperations(List<string> mcIds, bool latestOnly) => Find<OperationInfo>("Operation", new { McIds = mcIds });

        /// <summary> Aggregates of the machines compared (the data warehouse's Aggregate records). </summary>
        public List<Aggregate> GetFactoryComparisonData(SearchCondition condition) => Find<Aggregate>(nameof(Aggregate), condition);
    }
}
