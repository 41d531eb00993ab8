/*
 * Runs the update steps for editing an McAccident. The three public entry points each build
 * different UpdateMcAccidentArgs and share one private routine. That routine calls the viewer
 * service behind a progress display, refreshes the document condition and, for an approved state,
 * reloads the accident's documents. Every path returns a message, the accident and its documents,
 * with an empty message on success. The state given to the constructor is used only to tell
 * whether the state has changed.
 */
using System;
using System.Collections.Generic;
using static Ralvero.VALVARIO.McAccidentStatusPlugin.ViewerPlugin;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Documents;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.ServiceArgses;
using Ralvero.Common.Data;
using GalleVio.McAccidentStatus;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin
{
    internal class McAccidentEditSeq
    {
        public const double FormHeightRatio = 0.95;

        /// <summary>
        /// Set once in the constructor; it defaults to 不具合解析依頼中.
        /// </summary>
        private McAccidentState InitialState { get; }

        public McAccidentEditSeq(McAccidentState state = McAccidentState.不具合解析依頼中)
        {
            InitialState = state;
        }

        private static (string errmes, McAccident accident, List<McAccidentDocumentInfo> documents)
            TryUpdate(UpdateMcAccidentArgs args, List<McAccidentDocumentInfo> documents
                , McAccidentDocumentCondition docCondition)
        {
            UpdateMcAccidentResult res = null;
            // If the progress-wrapped call reports failure, res may never have been set, so the
            // caller's own accident and documents are returned with message 2 before res is read.
            if (! Skin.Progress(ResStr(1), () => Skin.ExceptionResult(() => res = Program.Viewer.Service.UpdateMcAccident(args))))
                return (ResStr(2), args.Accident, documents);

            if (res.Err == UpdateMcAccidentErr.OK)
            {
                // The refresh result is discarded, so a failed refresh does not change the OK
                // outcome.
                Skin.Progress(ResStr(3), () => { Skin.ExceptionResult(docCondition.Refresh); });
                if (args.State == McAccidentState.承認済み)
                {
                    // Only for 承認済み is the document list replaced, with the search entry keyed by
                    // the accident id, or an empty list when that id is absent.
                    Skin.ExceptionResult(() => documents = Program.Viewer.Service.SearchDwhMcAccidentDocumentInfos(new SearchMcAccidentDocumentInfoArgs()
                    {
                        MaintenanceIds = new List<string>() { res.Accident.Id }
                    }).ValueOrDefault(res.Accident.Id, new List<McAccidentDocumentInfo>()));
                }
            }
            
            // NeedsReLoad and storage errors keep the caller's accident and documents, while
            // server and unknown errors return those carried in the result.
            switch (res.Err)
            {
                case UpdateMcAccidentErr.OK:
                    return ("", res.Accident, documents);
                case UpdateMcAccidentErr.NeedsReLoad:
                    return (ResStr(4), args.Accident, documents);
                case UpdateMcAccidentErr.DocumentStorageUpdateException:
                    return (ResStr(5), args.Accident, documents);
                case UpdateMcAccidentErr.ServerException:
                    return (ResStr(6), res.Accident, res.Documents);
                case UpdateMcAccidentErr.UnknowException:
                    return (ResStr(7), res.Accident, res.Documents);
                default:
                    // Any other error code raises an exception rather than returning a message.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public (string errmes, McAccident accident, List<McAccidentDocumentInfo> documents)
            TryStart(McAccident accident, List<McAccidentDocumentInfo> documents
                , McAccidentDocumentCondition docCondition)
            => TryUpdate(UpdateMcAccidentArgs.ForStart(accident), documents, docCondition);

        public (string errmes, McAccident accident, List<McAccidentDocumentInfo> documents)
            TryUpdate(McAccident accident, List<McAccidentDocumentInfo> documents
                , McAccidentDocumentCondition docCondition)
            => TryUpdate(UpdateMcAccidentArgs.ForUpdateState(accident), documents, docCondition);

        public (string errmes, McAccident accident, List<McAccidentDocumentInfo> documents)
            TryComplete(McAccident accident, List<McAccidentDocumentInfo> documents
                , McAccidentDocumentCondition docCondition)
            => TryUpdate(UpdateMcAccidentArgs.ForComplete(accident), documents, docCondition);

        /// <summary>
        /// True when the given state differs from the one passed to the constructor.
        /// </summary>
        public bool IsChangedState(McAccidentState state) => state != InitialState;

        /// <summary>
        /// Looks up message number no in the plugin resources under this class's name.
        /// </summary>
        private static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(McAccidentEditSeq), no);
    }
}
