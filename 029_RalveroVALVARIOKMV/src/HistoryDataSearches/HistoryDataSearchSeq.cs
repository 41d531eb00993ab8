/*
 * Adapts history-data searches to the IDataSearchSeq interface. New maps a DataSearchType to its
 * MessageType and a fresh search condition. NewEditorControl lets the user edit that condition.
 * CreateData validates it, then runs the search on a hidden HistoryDataSearchForm on the UI thread
 * and converts the Excel sheet that form produces into CellInfo rows.
 */
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;

using OfficeOpenXml;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using System;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMV.HistoryDataSearches;

using CommonData = Common.Data;
using KMLib = KMLib;
using GalleVio = GalleVio;
using UI = Common.UI;

class HistoryDataSearchSeq : KMLib.DataSearchs.IDataSearchSeq {
    public KMLib.DataSearchs.DataSearchType SearchType { get; init; }
    private MessageType MessageType { get; init; }

    public CommonData.ConfigBase Condition { get; private set; }
    CommonData.ConfigBase KMLib.DataSearchs.IDataSearchSeq.Config
        => this.Condition;

    private HistoryDataSearchSeq() { }

    public static HistoryDataSearchSeq New(
        KMLib.DataSearchs.DataSearchType type)
    {
        var (messageType, condition) = GetMessageTypeAndCondition(type);
        return new HistoryDataSearchSeq
               { SearchType = type, MessageType = messageType, Condition = condition
               };
    }

    /// <summary>
    /// Supplies both the type pairing used by New and a default condition that NewEditorControl
    /// compares against. Any type outside these five throws ArgumentOutOfRangeException.
    /// </summary>
    private static (MessageType messageType, CommonData.ConfigBase condition)
        GetMessageTypeAndCondition(KMLib.DataSearchs.DataSearchType type)
    {
        return type switch {
            KMLib.DataSearchs.DataSearchType.AlarmSearch => (
                GalleVio.AzureDb.MessageType.Alarm,
                new GalleVio.AzureDb.SearchConditions.AlarmSearchCondition()),
            KMLib.DataSearchs.DataSearchType.ProcessEndSearch => (
                GalleVio.AzureDb.MessageType.ProcessEnd,
                new GalleVio.AzureDb.SearchConditions.ProcessEndSearchCondition()),
            KMLib.DataSearchs.DataSearchType.ProcessPauseSearch => (
                GalleVio.AzureDb.MessageType.ProcessPause,
                new GalleVio.AzureDb.SearchConditions.
                    ProcessPauseSearchCondition()),
            KMLib.DataSearchs.DataSearchType.ProcessStopSearch => (
                GalleVio.AzureDb.MessageType.ProcessStop,
                new GalleVio.AzureDb.SearchConditions.
                    ProcessStopSearchCondition()),
            KMLib.DataSearchs.DataSearchType.AggregateSearch => (
                GalleVio.AzureDb.MessageType.Aggregate,
                new GalleVio.AzureDb.SearchConditions.
                    AggregateSearchCondition()),
            _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
        };
    }

    public UI.ConfigCtlBase NewEditorControl()
    {
        // If the condition's config string still equals that of a fresh default, it is cleared
        // before being handed to the editor.
        var strBefore =
            GetMessageTypeAndCondition(SearchType).condition
                .ToConfigString();
        if (Condition.ToConfigString() == strBefore) Condition.Clear();
        var con = new KMV.Forms.HistoryDataSearchConditionEditor();
        con.InitTypeAndCondition(MessageType, Condition);
        con.IsPlacedOnNonMainForm = true;
        // Condition is replaced by the object the editor returns, so later validation and searches
        // use the editor's condition.
        Condition = con.GetCondition(MessageType);
        return con;
    }

    public void ValidateAll()
    {
        this.Condition.Validate();
    }

    private void CheckConfig()
    {
        // Every type requires both FromDate and ToDate to be set. Alarm and ProcessStop searches
        // also require Valid. A condition of the wrong type also counts as invalid.
        var isValid = SearchType switch {
            KMLib.DataSearchs.DataSearchType.AlarmSearch =>
                Condition is AlarmSearchCondition c
                && c.FromDate != default
                && c.ToDate != default
                && c.Valid,

            KMLib.DataSearchs.DataSearchType.ProcessEndSearch =>
                Condition is ProcessEndSearchCondition c
                && c.FromDate != default
                && c.ToDate != default,

            KMLib.DataSearchs.DataSearchType.ProcessPauseSearch =>
                Condition is ProcessPauseSearchCondition c
                && c.FromDate != default
                && c.ToDate != default,

            KMLib.DataSearchs.DataSearchType.ProcessStopSearch =>
                Condition is ProcessStopSearchCondition c
                && c.FromDate != default
                && c.ToDate != default
                && c.Valid,

            KMLib.DataSearchs.DataSearchType.AggregateSearch =>
                Condition is AggregateSearchCondition c
                && c.FromDate != default
                && c.ToDate != default,

            _ => throw new ArgumentOutOfRangeException()
        };
        if (isValid) return;

        // The error message names the search type through resource string 1.
        Program.ThrowException(
            ResStr(1)
               .FormatStr(
                   KMLib.DataSearchs.DataSearchTypeMixIn.Name(this.SearchType)));
    }

    public List<KMLib.DataSearchs.CellInfo> CreateData() {

        CheckConfig();


        List<KMLib.DataSearchs.CellInfo> ret = [];
        // The form must be created and driven on the UI thread, so the whole search runs through
        // MainForm.Invoke.
        Program.MainForm.Invoke(() =>
        {
            using var searchForm = new KMV.Forms.HistoryDataSearchForm();
            searchForm.ResetConditions();
            searchForm.InitTypeAndCondition(this.MessageType, this.Condition);
            searchForm.Init(false);
            // The form is shown off-screen because the search and Excel export are driven through
            // a shown form while staying out of the user's view.
            searchForm.MoveOutScreen();
            searchForm.Show();
            searchForm.BeginSearch();
            try {
                // ret is set only inside this callback, so if the callback never runs, CreateData
                // returns an empty list. The finally block closes the form even when export
                // throws.
                searchForm.CreateExcelSheet(
                    sheet => { ret = KMLib.DataSearchs.CellInfo.FromSheet(sheet); });
            }
            finally {
                searchForm.Close();
            }
        });

        return ret;
    }

    /// <summary>
    /// Holds no resources; the search form is disposed inside CreateData.
    /// </summary>
    public void Dispose() { }

    /// <summary>
    /// Looks up numbered messages under this class's name.
    /// </summary>
    private static string ResStr(int no)
        => Program.ResStr.Get(nameof(HistoryDataSearchSeq),
                              no);
}
