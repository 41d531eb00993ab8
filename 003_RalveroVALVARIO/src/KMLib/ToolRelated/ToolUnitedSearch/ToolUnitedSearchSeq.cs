/*
 * Runs a modal dialog that looks up each tool model number through App.Service and lets the user
 * pick one returned tool per search row. The public entry points flatten the tools into search
 * rows, then ShowFormAndSearchInner wires the form's events to one instance whose properties hold
 * the shared state. The search runs on ExecuteSearch, caching results per model number in
 * SearchResult and recording a pick per row in SelectedResult. CancelSearch sets a flag and
 * cancels the token, and the loop checks that flag around each request. After the dialog closes,
 * the flags decide what is returned and whether the search counts as complete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Forms;
using GalleVio;
using GalleVio.ServiceArgses;

namespace Ralvero.VALVARIO.KMLib.ToolRelated.ToolUnitedSearch
{
    /// <summary>
    /// KM-29139 計画カード明細 - 標準工具優先整備/軽量化機由來等の工具詳細情報を表示する オープン待ち画面
    /// 業務履歴より開く時にも使用される
    /// </summary>
    public class ToolUnitedSearchSeq
    {
        #region 各フィールドのプロパティ
        /// <summary>
        /// Results keyed by model number, replaced as a whole when the search loop ends;
        /// SelectResult reads it to offer choices.
        /// </summary>
        private Dictionary<string, List<ToolBase>> SearchResult { get; set; } = new Dictionary<string, List<ToolBase>>();
        /// <summary>
        /// Set from the search loop's outcome; SelectResult throws unless it is true, and the
        /// cancel handler uses it to decide whether to close the form itself.
        /// </summary>
        private bool CompletedSearch { get; set; } = false;
        /// <summary>
        /// Its token is passed to every service call and is cancelled at most once, by the cancel
        /// handler.
        /// </summary>
        private CancellationTokenSource SearchCancelTokenSrc { get; } = new CancellationTokenSource();
        /// <summary>
        /// Checked by the loop before and after each request, so a cancel during a request also
        /// drops that request's response.
        /// </summary>
        private bool WillCancelSearch { get; set; } = false;
        /// <summary>
        /// The pick per search row, which can be null when nothing was chosen; null entries are
        /// removed before returning.
        /// </summary>
        private Dictionary<ToolSearchDataKey, ToolBase> SelectedResult { get; set; } = new Dictionary<ToolSearchDataKey, ToolBase>();
        /// <summary>
        /// Set by the form's DiscardResult event; it makes the caller get false and an empty
        /// dictionary regardless of other flags.
        /// </summary>
        private bool WillDiscardResult { get; set; } = false;
        #endregion

        /// <summary>
        /// KM-29139 計画カード明細 - 標準工具優先整備/軽量化機由來等の工具詳細情報を表示する ボタン
        /// 業務履歴より開く
        /// </summary>
        public static (bool, Dictionary<ToolSearchDataKey, ToolBase>) ShowFormAndSearch2(IWin32Window owner, PathTools searchedTools)
        {
            // A single PathTools gets pathNo 0 and the dialog hides the path column.
            var searchData = PrepareSearchDataList(searchedTools);
            return ShowFormAndSearchInner(owner, searchData, false);
        }

        /// <summary>
        /// KM-29139 計画カード明細 - 標準工具優先整備/軽量化機由來等の工具詳細情報を表示する ボタン
        /// 計画カード明細より開く
        /// </summary>
        public static (bool, Dictionary<ToolSearchDataKey, ToolBase>) ShowFormAndSearch2(IWin32Window owner, Tools searchedTools)
        {
            // Every path's rows carry that path's key as pathNo, and the path column is shown.
            var searchData = PrepareSearchDataList(searchedTools);
            return ShowFormAndSearchInner(owner, searchData, true);
        }

        #region 使用廃止
        [Obsolete]
        public static (bool, Dictionary<string, List<ToolBase>>) ShowFormAndSearch(IWin32Window owner, PathTools searchedTools)
        {
            return (false, null!);
        }

        [Obsolete]
        public static (bool, Dictionary<string, List<ToolBase>>) ShowFormAndSearch(IWin32Window owner, Tools searchedTools)
        {
            return (false, null!);
        }
        #endregion

        private static (bool, Dictionary<ToolSearchDataKey, ToolBase>) ShowFormAndSearchInner(IWin32Window owner, List<ToolSearchData> dataList,
            bool showPathNo)
        {
            var it = new ToolUnitedSearchSeq();

            // With no rows, no dialog opens and the result is (false, empty dictionary).
            if (dataList.Count <= 0)
            {
                return (it.CompletedSearch, it.SelectedResult);
            }

            var form = new ToolUnitedSearchForm(dataList.Count, showPathNo);

            form.ExecuteSearch += (_, _) => it.SearchDataList(dataList, form);
            // If the search has already finished, nothing else will close the form, so the handler
            // does it; while it is running, the loop sees the flag and SearchDataList closes the
            // form.
            form.CancelSearch += (_, _) =>
            {
                it.WillCancelSearch = true;
                if (!it.SearchCancelTokenSrc.IsCancellationRequested)
                {
                    it.SearchCancelTokenSrc.Cancel();
                }

                if (it.CompletedSearch)
                {
                    form.CloseForCancel();
                }
            };
            form.SelectBtnClicked += it.SelectResult;
            form.DiscardResult += (_, _) => it.WillDiscardResult = true; ;

            // ShowDialog blocks until the form closes, so the flags read below reflect every
            // handler that ran.
            form.ShowDialog(owner);

            if (it.WillDiscardResult)
            {
                return (false, new Dictionary<ToolSearchDataKey, ToolBase>());
            }

            // Rows whose pick was cleared to null are dropped.
            var result = it.SelectedResult
                           .Where(x => x.Value != null)
                           .ToDictionary();
            // A cancelled search still returns the picks gathered so far, but reports false.
            if (it.WillCancelSearch)
            {
                return (false, result);
            }

            return (it.CompletedSearch, result);
        }

        private static List<ToolSearchData> PrepareSearchDataList(Tools searchedTools)
        {
            // Each path's key becomes the pathNo of all rows built from that path.
            return searchedTools.Paths
                                .SelectMany((x, _) => PrepareSearchDataList(x.Value, x.Key))
                                .ToList();
        }

        private static List<ToolSearchData> PrepareSearchDataList(PathTools searchedTools, int pathNo = 0)
        {
            var dataList = new List<ToolSearchData>();

            // 工具ごとの空文字欄
            var addData = searchedTools.Items
                                       .Values
                                       .SelectMany((x, _) => CreateSearchData(x, pathNo, ToolsHelper.GetAnyStr(), ToolsHelper.GetAnyStr()));

            // Rows built from Items use ToolsHelper.GetAnyStr() for both parts number and process
            // name.
            dataList.AddRange(addData);

            // 工具OnumごとのPartsNo,ProcessNameを入れた空文字欄
            foreach (var (key, values) in searchedTools.OnumTools)
            {
                // Rows built from OnumTools carry the key's PartsNo and ProcessName, so a tool
                // listed in both collections yields rows for each.
                addData = values.Values
                                .SelectMany((x, _) => CreateSearchData(x, pathNo, key.PartsNo, key.ProcessName));

                dataList.AddRange(addData);
            }

            return dataList;
        }

        internal static IEnumerable<ToolSearchData> CreateSearchData(ToolBase tool, int pathNo, string partsNo, string processName)
        {
            // One candidate row per type from GetAllType; rows with a blank ModelNo are dropped,
            // so a tool can yield zero or several rows.
            return ModelNoTypeMixIn.GetAllType()
                                   .Select(x => ModelNoTypeMixIn.ToToolSearchData(x, tool, pathNo, partsNo, processName))
                                   .Where(d => d.ModelNo.IsNullOrWhiteSpace().Not());
        }

        private void SearchDataList(List<ToolSearchData> dataList, ToolUnitedSearchForm form)
        {
            // UIスレッドから呼ばれるため
            Skin.Async(() => Skin.Progress(ResStr(1), async () =>
            {
                (CompletedSearch, SearchResult) = await SearchDataListInner(dataList, form);

                // On completion the form leaves search mode and the toast is posted through
                // BeginInvoke; a stopped search closes the form instead.
                if (CompletedSearch)
                {
                    form.EndSearch();
                    form.BeginInvoke((Action) (() => Toast.Show(form, ResStr(2))));
                }
                else
                {
                    form.CloseForCancel();
                }
            }));
        }

        private async Task<(bool, Dictionary<string, List<ToolBase>>)> SearchDataListInner(List<ToolSearchData> dataList, ToolUnitedSearchForm form)
        {
            var res = new Dictionary<string, List<ToolBase>>();

            // Rows are handled in order, one service request at a time.
            foreach (var data in dataList)
            {
                if (WillCancelSearch)
                {
                    // SearchCancelTokenSrc.Cancelで送られたHTTPリクエストを止める
                    return (false, res);
                }

                // A model number already in res is not requested again; the cached list still sets
                // this row's pick, so two rows with the same model number from different paths
                // cost one request.
                form.DisplayData(data);

                // 前回取得した型式はダブルチェックしない
                if (res.ContainsKey(data.ModelNo))
                {
                    // 相違する場合は上書きする
                    form.DisplayResult(res[data.ModelNo].Count, ToolsUnitedSearchResultType.Success,
                        MarkAndGetToolWithClosestModelNo(data, res[data.ModelNo]));
                    continue;
                }

                // The loop waits here for the request.
                var (resultType, tools, errorMessage) = await SearchModelNo(data.ModelNo, SearchCancelTokenSrc.Token);

                // A cancel that arrived while waiting ends the loop before the response is cached
                // or displayed.
                if (WillCancelSearch)
                {
                    return (false, res);
                }

                // Stays empty when the lookup did not succeed, so the form shows no model number.
                var searchModelNo = "";
                if (resultType.IsGetSuccess())
                {
                    // Only successful lookups are cached, so a failed model number is requested
                    // again if a later row has it.
                    res[data.ModelNo] = tools;
                    searchModelNo = MarkAndGetToolWithClosestModelNo(data, tools);
                }

                // After an exception tools is an empty list, so the count shown is 0.
                form.DisplayResult(tools.Count, resultType, searchModelNo);

                // 工具が見つからなかった
                if (!resultType.IsSearchSuccess() &&
                    resultType.Equals(ToolsUnitedSearchResultType.Failure) &&
                    ConfirmFinishSearch(errorMessage)) // 検索を中止するか
                {
                    // Only the Failure type asks the user; pressing Cancel ends the search as
                    // incomplete, any other answer lets the loop go on to the next row.
                    return (false, res);
                }
            }

            // A cancel flag set after the last row's checks still makes the result false.
            return WillCancelSearch == false ? (true, res) : (false, res);
        }

        private string MarkAndGetToolWithClosestModelNo(ToolSearchData data, List<ToolBase> tools)
        {
            // The chosen tool overwrites any earlier pick for this row's key; if it is null, the
            // row's pick is null and an empty string is returned.
            var tool = ToolsHelper.GetToolWithClosestModelNo(data.ModelNo, tools);
            SelectedResult[data.ToKey()] = tool;
            return tool?.ModelNo1 ?? "";
        }

        private static async Task<(ToolsUnitedSearchResultType, List<ToolBase> tools, string message)> SearchModelNo(string modelNo, CancellationToken cancelTkn)
        {
            var args = new GetToolSpecListArgs
            {
                ArticleNumber = modelNo,
            };

            try
            {
                // The token is passed to Task.Run, which can skip starting the call when
                // cancellation is already requested.
                var tools = await Task.Run(() => App.Service.GetToolSpecList(args), cancelTkn);

                // An empty list maps to GetZero, any other list to Success.
                return (tools.Count > 0 ? ToolsUnitedSearchResultType.Success : ToolsUnitedSearchResultType.GetZero, tools, "");
            }
            catch (Exception e)
            {
                // ™‚ryが(404)工具見つからなかったコードもここ
                var ex = e as FaultException<ExceptionDetail>;
                // A fault whose detail type contains "WebException" becomes ToolsUnitedErr; every
                // other exception is Failure, the only type that prompts the user.
                var isConnectErr = ex != null && ex.Detail.Type.Contains("WebException");

                // The error is recorded and then returned rather than rethrown, with an empty list
                // and the exception message.
                App.SetErr(e);
                var errorType = isConnectErr ? ToolsUnitedSearchResultType.ToolsUnitedErr : ToolsUnitedSearchResultType.Failure;
                return (errorType, new List<ToolBase>(), e.Message);
            }
        }

        private bool ConfirmFinishSearch(string errorMessage)
        {
            // True only when the user answers Cancel in the Retry/Cancel box.
            return ConfirmRetryOrFinish(errorMessage) == MsgBoxButtons.Cancel;
        }

        private MsgBoxButtons ConfirmRetryOrFinish(string errorMessage)
        {
            // The error message is inserted into the format string ResStr(3).
            return new MsgBox(string.Format(ResStr(3), errorMessage),
                              ResStr(4), MsgBoxButtons.RetryCancel, MessageBoxIcon.None).Show(true);
        }

        /// <summary>
        /// KM-29139 計画カード明細 - 標準工具優先整備/軽量化機由來等の工具詳細情報を表示する ボタン
        /// 有効かどうかの判定結果
        /// </summary>
        /// <param name="withDisabledMsg">無効の場合はメッセージ付き</param>
        public static (bool, string) CheckToolUnitedIsEnabled(bool withDisabledMsg = false)
        {
            // Web経由のみ・ToolUnited経由のみ
            if (App.Service.IsConnected.Not())
            {
                // Without a connection the message is empty even when withDisabledMsg is true.
                return (false, string.Empty);
            }

            if (App.Service.GetUserLocation().EnableToolUnitedAccount())
            {
                return (true, string.Empty);
            }
            else
            {
                // Connected but the user location's account is not enabled; the message is
                // returned only on request.
                return (false, withDisabledMsg ? ResStr(5) : string.Empty);
            }
        }

        private string SelectResult(IWin32Window owner, ToolSearchData data)
        {
            // Picking is allowed only after a completed search.
            if (CompletedSearch.Not())
            {
                App.ThrowException(ResStr(6));
            }

            // 検索結果のリストに入った状態
            var modelNoOptions = SearchResult.ValueOrDefault(data.ModelNo, new List<ToolBase>());
            // With no cached tools for this model number, nothing is offered and the row's pick is
            // left unchanged.
            if (modelNoOptions.IsNullOrEmpty())
            {
                return "";
            }

            // 「型式」検索の未入力状態のリスト追加
            var emptyOption = new ToolBase();
            // A new blank ToolBase is put first to stand for "no pick"; it is later recognised by
            // reference, not by value.
            modelNoOptions = new List<ToolBase> {emptyOption}.Concat(modelNoOptions).ToList();

            var form = new KmListSelectForm<ToolBase>();
            form.Text = ResStr(7);
            form.Values = modelNoOptions;
            // Preselects the row's current pick, or the blank option when there is none.
            form.SelectedValue = SelectedResult.ValueOrDefault(data.ToKey()) ?? emptyOption;
            form.ValueNameSelector = x => x.ModelNo1.IsNullOrWhiteSpace() ? ResStr(8) : x.ModelNo1!;

            // The shown label uses ResStr(8) for entries without ModelNo1, which includes the
            // blank option.
            if (form.ShowDialogAndDispose(owner).IsOk().Not())
            {
                // When the dialog is not confirmed, the earlier pick stays and its model number is
                // returned.
                return SelectedResult.ValueOrDefault(data.ToKey())?.ModelNo1 ?? "";
            }

            var selectedTool = form.SelectedValue;
            // Choosing the blank option stores null, so the row is filtered out of the returned
            // result.
            SelectedResult[data.ToKey()] = ReferenceEquals(selectedTool, emptyOption) ? null! : selectedTool;//空文字の時はnull
            return selectedTool.ModelNo1;
        }

        private static string ResStr(int no)
        {
            // Strings are looked up by class name and number.
            return App.ResStr.Get(nameof(ToolUnitedSearchSeq), no);
        }
    }
}
