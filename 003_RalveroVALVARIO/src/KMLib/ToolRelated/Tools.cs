/*
 * Holds the tool settings of each machining path in a dictionary keyed by path number and stores
 * them in an INI-style SQLite store. The store has a general section with PathCount,
 * ToolConfigVersion and a PathNo entry per position, and each PathTools reads and writes its own
 * sections after it. CheckTools is the gate before tools are used: it runs the H-offset check,
 * then a duplicate check per path, then an optional tool-life macro check, and only when all pass
 * does it copy cut-distance values into matching tools. Other methods build DWH logger rows,
 * tool-life rows and completion percentages from the same Paths. GetPathTools is the shared lookup
 * and falls back when the path number is missing. ToolIsH is set on read and gives the IsH of
 * newly added tools.
 */
using Ralvero.Common.Data;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Configs;
using GalleVio;
using GalleVio.AzureDb;
using System;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    /// <summary>
    /// 工具管理設定
    /// </summary>
    public class Tools : SystemConfigBase
    {
        #region "Fields"

        /// <summary>
        /// 工具設定のロックオブジェクト
        /// </summary>
        public static readonly object LockObject = new object();

        /// <summary>
        /// 工具LIFEマクロのロックオブジェクト
        /// </summary>
        public static readonly object LifeMacroLockObject = new object();

        #endregion

        #region "Constants"

        /// <summary>
        /// 工具管理設定ファイル名
        /// </summary>
        public static string FileName => "Tools.db";

        /// <summary>
        /// 工具管理設定内部ブロック名
        /// </summary>
        private const string ToolsGeneralSectionStr = "ToolsGeneral";

        /// <summary>
        /// ツール画面の閲覧制限数
        /// </summary>
        public static readonly int PageToolLimit = 1000;
        #endregion

        #region "Constructors"

        /// <summary>
        /// 工具管理設定のインスタンスを生成します。
        /// </summary>
        public Tools()
        {
            // Paths starts empty, and no path exists until AddPath, AddDefaultPath or ReadInner
            // fills it; until then GetPathTools returns a new PathTools that is not stored here.
            Paths = new Dictionary<int, PathTools>();
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// ツール設定バージョン
        /// </summary>
        public int ToolConfigVersion { get; set; }

        /// <summary>
        /// パス別の工具設定
        /// </summary>
        public Dictionary<int, PathTools> Paths { get; set; }

        /// <summary>
        /// 指定したパス番号の工具設定を取得する
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public PathTools this[int index] => Paths[index];

        /// <summary>
        /// 先頭の要素を取得する
        /// </summary>
        public PathTools First => Paths.FirstOrDefault().Value;

        /// <summary>
        /// 設定情報xmlファイルのパス
        /// </summary>
        /// <value></value>
        public string FilePath => DefaultFilePath;

        #endregion

        #region "Methods" 必須メソッド

        /// <summary>
        /// デフォルトファイルパスを取得する
        /// </summary>
        protected override string DefaultFilePath => App.AppDataPath + $@"\{FileName}";

        /// <summary>
        /// 親クラスの必須プロパティ(AbstractAttribute)を上書きする。
        /// </summary>
        /// <value></value>/
        protected override string[] MandatorySections => new string[]{
            ToolsGeneralSectionStr,
            PathTools.BaseSectionName,
            PathTools.ProcessBaseSectionName,
            PathTools.TypesBaseSectionName
        };


        #endregion

        #region "Methods" 追加/削除メソッド

        /// <summary>
        /// パス番号0で初期化する。
        /// </summary>
        public void AddDefaultPath()
        {
            // Path 0 matters because ContainsHNo and CheckHNoAndTNoContains inspect only
            // GetPathTools(0).
            AddPath(0);
        }

        /// <summary>
        /// 指定したパス番号で初期化する
        /// </summary>
        /// <param name="pathNo"></param>
        public void AddPath(int pathNo)
        {
            // An existing path number is left untouched, so its PathTools and tools are kept;
            // without this check Dictionary.Add would throw on the duplicate key.
            if (ContainsPathNo(pathNo))
            {
                return;
            }

            var path = new PathTools
            {
                PathNo = pathNo,
            };
            Paths.Add(pathNo, path);
        }

        /// <summary>
        /// 未登録工具を追加する
        /// </summary>
        /// <param name="unregisteredToolNos"></param>
        /// <param name="pathNo"></param>
        /// <returns></returns>
        public bool AddUnregisteredTools(List<int> unregisteredToolNos, int pathNo)
        {
            // For an unknown pathNo this is the first path in enumeration order, and with no paths
            // it is a new PathTools that is not stored, so tools added to it are not kept in
            // Paths.
            var pathTool = GetPathTools(pathNo);
            // Keeps only the requested numbers that no existing tool has as its No. For example,
            // if tools 3 and 7 exist and the list is {3, 9, 12}, then {9, 12} remain.
            var unregistered = unregisteredToolNos.Where(x => pathTool.Items.Any(y => y.Value.No.Equals(x)).Not()).ToList();
            // Exceeding ToolMaxIndex only prompts. The method stops only when the user declines,
            // and accepting adds the tools past the limit.
            if (pathTool.Items.Count + unregistered.Count > PathTools.ToolMaxIndex && MsgBox.Show(ResStr(54), ResStr(55), MsgBoxButtons.YesNo).IsNotOk())
            {
                return false;
            }

            // New item keys continue after the highest existing key, or start at 1 when the path
            // has no items, because MaxOrDefault then returns the default 0.
            var firstIndex = pathTool.Items.MaxOrDefault(x => x.Key, 0) + 1;
            // Tools are added in ascending number order. With existing keys 1 to 5 and remaining
            // numbers {12, 9}, key 6 gets tool 9 and key 7 gets tool 12.
            foreach (var unreg in unregistered.OrderBy())
            {
                // ToolIsH comes from the first tool of the first path read in ReadInner, so new
                // tools follow the H setting of the loaded data.
                var tool = new Tool
                {
                    No = unreg,
                    IsH = ToolIsH,
                };
                pathTool.Items.Add(firstIndex, tool);
                firstIndex += 1;
            }

            return true;
        }

        /// <summary>
        /// Hオフセット番号がある場合trueを返す
        /// </summary>
        /// <returns></returns>
        public bool ContainsHNo()
        {
            // Only path 0 is searched, or the fallback path when path 0 does not exist.
            var pathTools = GetPathTools(0);

            //通常の工具リストを検索
            foreach (var pair in pathTools.Items)
            {
                var (_, value) = pair;
                if (value.IsH)
                {
                    return true;
                }
            }

            //多数個取りの工具リストを検索
            foreach (var pair in pathTools.OnumTools)
            {
                var (_, tools) = pair;
                foreach (var pair2 in tools)
                {
                    var (_, value) = pair2;
                    if (value.IsH)
                    {
                        return true;
                    }
                }
            }

            // Also reached when path 0 has no tools at all.
            return false;
        }

        /// <summary>
        /// Hオフセット番号がありさらにTオフセット番号がある工具が存在するか
        /// </summary>
        /// <returns>IsH</returns>
        public (bool, ToolsKey) CheckHNoAndTNoContains()
        {
            // isH holds the previous tool's IsH and stays null until the first tool. Each tool is
            // compared with the one before it, so the result is true only when every tool of path
            // 0, normal and multi, has the same IsH. For example, H, H, non-H fails at the third
            // tool.
            bool? isH = null;
            var pathTools = GetPathTools(0);
            //通常の工具リストを検索
            foreach (var pair in pathTools.Items)
            {
                var (_, value) = pair;
                if (isH != null && value.IsH != isH)
                {
                    // A mismatch inside the normal list is reported with the common key, which
                    // CheckHNo shows without a group name.
                    return (false, ToolsKey.CreateCommonKey());
                }

                isH = value.IsH;
            }

            //多数個取りの工具リストを検索
            foreach (var pair in pathTools.OnumTools)
            {
                var (toolsKey, tools) = pair;
                foreach (var pair2 in tools)
                {
                    var (_, value) = pair2;
                    if (isH != null && value.IsH != isH)
                    {

                        // Returns the key of the multi group where the mismatch was seen, even
                        // when the differing value it is compared with came from the normal list
                        // or another group.
                        return (false, toolsKey);
                    }

                    isH = value.IsH;
                }
            }

            // Also returned when path 0 has no tools.
            return (true, ToolsKey.CreateCommonKey());
        }

        /// <summary>
        /// H番号有効設定だが、offset１つ目が存在しない場合メッセージを表示して終了する。
        /// </summary>
        public (bool result, string message) CheckHNo(bool notFanuc)
        {
            var result = true;
            var message = "";
            // In the notFanuc case any tool with IsH set is an error, whatever the other tools
            // use.
            if (notFanuc)
            {
                if (ContainsHNo())
                {
                    result = false;
                    message = string.Format(ResStr(58));
                }

                return (result, message);
            }

            // Otherwise H and non-H tools may not be mixed. The message names the multi group only
            // when the mismatch key is not the common key.
            var (contained, key) = CheckHNoAndTNoContains();
            if (contained.Not())
            {
                var formatKey = key.KeyIsCommon() ? "" : string.Format(ResStr(59), key.GetName);
                result = false;
                message = string.Format(ResStr(60), formatKey);
            }

            return (result, message);
        }

        /// <summary>
        /// 工具データを確認する。
        /// </summary>
        /// <param name="cutDistList"></param>
        /// <param name="useException">例外処理の使用の有無</param>
        /// <param name="notFanuc"></param>
        /// <param name="lifeLinkMacroEnabled">工具LIFEマクロ番号チェック有無</param>
        /// <remarks>
        /// NOと表示がただしい項目で重複がないかをチェックする
        /// </remarks>
        public bool CheckTools(Dictionary<int, Dictionary<int, Tool>> cutDistList, bool useException = false, bool notFanuc = false, bool lifeLinkMacroEnabled = false)
        {
            var containsDuplications = new List<bool>();
            var duplicationsDict = new Dictionary<int, List<int>>();

            // A failed H check always shows a message box, even when useException is true, and
            // returns before the duplicate and macro checks run.
            var hCheck = CheckHNo(notFanuc);
            if (hCheck.result.Not())
            {
                MsgBox.Show(hCheck.message);
                return false;
            }

            // Paths are taken in the dictionary's enumeration order, whatever their numbers.
            for (var i = 0; i < Paths.Count; ++i)
            {
                // CheckUnDuplication returns false when the path has duplicates and lists them in
                // duplications, which is stored under the position i and not under the path
                // number.
                containsDuplications.Add(Paths.Values.ElementAt(i).CheckUnDuplication(out var duplications));
                duplicationsDict.Add(i, duplications);
            }

            if (containsDuplications.Any(x => x.Not()))
            {
                var messages = "";
                duplicationsDict.ForEach((x, y) =>
                {
                    if (y.Count <= 0)
                    {
                        return;
                    }

                    // Paths with an empty duplicate list are skipped. Each message line numbers
                    // the path by its position plus one: the second path with duplicates 3 and 5
                    // gives x = 1, so it is shown as 2 with "3,5".
                    messages += ResStr(25).FormatStr(x + 1, y.JoinStr(","));
                });
                var msg = ResStr(8).FormatStr(messages);
                // Either branch ends the check as failed: the box path returns false, and the
                // exception path leaves the method.
                if (useException.Not())
                {
                    MsgBox.Show(msg, ResStr(9));
                }
                else
                {
                    throw new Exception(msg);
                }

                return false;
            }

            //LIFEマクロの重複確認
            if (lifeLinkMacroEnabled && CheckLinkMacro(useException).Not())
            {
                // Also fails the whole check before any cut-distance values are copied.
                return false;
            }

            //複合切削距離に登録されている設定係数をセット(工具設定内の経路切削距離を補完)又は、パス追加時
            foreach (var pathNo in Paths.Keys.ToList())
            {
                // Copying is reached only after every check passed, and here the loop uses the
                // real path numbers as keys, unlike the position-based loops above.
                var tools = Paths[pathNo];
                if (cutDistList.ContainsKey(pathNo).Not())
                {
                    continue;
                }

                var cutDistTools = cutDistList[pathNo];
                foreach (var toolNo in tools.Items.Keys.ToList())
                {
                    var tool = tools.Items[toolNo];
                    // Entries in cutDistList are matched by the tool's No, not by its item key in
                    // Items.
                    if (cutDistTools.ContainsKey(tool.No))
                    {
                        tool.CopyFromCloneValues(cutDistTools[tool.No]);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// LIFEマクロの重複確認
        /// </summary>
        /// <param name="useException"></param>
        /// <returns></returns>
        private bool CheckLinkMacro(bool useException)
        {
            void AddToolLifeMacroNo(Dictionary<int, List<string>> dict, int macroNo, string toolNo)
            {
                // Macro numbers at or below DbItemDefault count as not set and are never reported
                // as duplicates.
                if (macroNo <= ToolBase.DbItemDefault)
                {
                    return;
                }

                if (dict.ContainsKey(macroNo).Not())
                {
                    dict[macroNo] = new List<string>();
                }

                // A tool's life macro number and reset macro number go into the same dictionary.
                // So one number used by two tools in either field is a conflict, and a tool using
                // the same number for both fields is listed twice and reported too.
                dict[macroNo].Add(toolNo);
            }

            var responseList = new List<string>();
            for (var i = 0; i < Paths.Count; ++i)
            {
                // A new dictionary for each path means macro numbers are compared only within one
                // path, never across paths.
                var macroDict = new Dictionary<int, List<string>>();
                // Paths are taken in the dictionary's enumeration order, whatever their numbers.
                var pathTools = Paths.Values.ElementAt(i);

                //通常の工具
                foreach (var toolNo in pathTools.Items.Keys.ToList())
                {
                    var tool = pathTools.Items[toolNo];
                    AddToolLifeMacroNo(macroDict, tool.ToolLifeMacroNo.Value, tool.ToolNoStr);
                    AddToolLifeMacroNo(macroDict, tool.ToolLifeResetMacroNo.Value, tool.ToolNoStr);
                }

                //通常の工具分を検索
                var targets = macroDict.Where(x => x.Value.Count > 1).ToList();
                if (targets.Any())
                {
                    // Tool numbers from all conflicting macro numbers are merged, deduplicated and
                    // sorted. For example, T1 and T2 both using 500 and T2 and T4 both using 510
                    // give "T1,T2,T4" in the text format of ToolNoStr.
                    var msg = targets.SelectMany(x => x.Value).Distinct().OrderBy().ToList();
                    responseList.Add(ResStr(62).FormatStr(msg.JoinStr(",")));
                }

                //多数個工具取りの工具
                foreach (var onumToolKey in pathTools.OnumTools.Keys.ToList())
                {
                    // Each multi group gets its own dictionary, so its tools are checked only
                    // against each other, not against the normal tools or other groups.
                    var onumMacroDict = new Dictionary<int, List<string>>();
                    var onumTool = pathTools.OnumTools[onumToolKey];
                    foreach (var toolNo in onumTool.Keys.ToList())
                    {
                        var tool = onumTool[toolNo];
                        AddToolLifeMacroNo(onumMacroDict, tool.ToolLifeMacroNo.Value, tool.ToolNoStr);
                        AddToolLifeMacroNo(onumMacroDict, tool.ToolLifeResetMacroNo.Value, tool.ToolNoStr);
                    }

                    //多数個取りの工具分を検索
                    var onumTargets = onumMacroDict.Where(x => x.Value.Count > 1).ToList();
                    if (onumTargets.Any())
                    {
                        var onumMsg = onumTargets.SelectMany(x => x.Value).Distinct().OrderBy().ToList();
                        responseList.Add(ResStr(63).FormatStr(onumToolKey.GetName, onumMsg.JoinStr(",")));
                    }
                }
            }

            if (responseList.Any())
            {
                // All per-path and per-group lines are joined with newlines into one message.
                var msg = ResStr(64).FormatStr(responseList.JoinStr("\n"));

                if (useException)
                {
                    throw new Exception(msg);
                }

                // Returns false whichever button is chosen in the box.
                App.ShowErrMsgBox(msg, MsgBoxButtons.RetryCancel);
                return false;
            }

            return true;
        }

        #endregion

        #region "Methods" その他メソッド

        /// <summary>
        /// 指定パス番号が存在する場合Trueを返す
        /// </summary>
        /// <param name="pathNo"></param>
        /// <returns></returns>
        public bool ContainsPathNo(int pathNo)
        {
            return Paths.ContainsKey(pathNo);
        }

        /// <summary>
        /// DWH用工具データリストを作成する
        /// </summary>
        /// <param name="mcInfo"></param>
        /// <returns></returns>
        public List<LoggerTool> CreateDwhTools(MachineInfoKey mcInfo)
        {
            // Each path adds three kinds of rows: normal tools, multi-group tools and used-process
            // tools.
            var result = new List<LoggerTool>();
            foreach (var pathNo in Paths.Keys.ToList())
            {
                var writeTools = new List<LoggerTool>();

                //通常の工具
                writeTools.AddRange(Paths[pathNo].Items.Select(x => x.Value.ToDwhTool()).ToList());

                //多数個取りの工具
                foreach (var toolKey in Paths[pathNo].OnumTools.Keys.ToList())
                {
                    var onumTools = Paths[pathNo].OnumTools[toolKey].Select(x =>
                    {
                        var loggerTool = x.Value.ToDwhTool();
                        // Multi-group rows take their part number and process name from the group
                        // key.
                        loggerTool.PartsNo = toolKey.PartsNo;
                        loggerTool.ProcessName = toolKey.ProcessName;
                        return loggerTool;
                    });
                    writeTools.AddRange(onumTools);
                }

                //使用工具
                foreach (var key in Paths[pathNo].UsedProcessTools.Keys.ToList())
                {
                    var usedTools = Paths[pathNo].UsedProcessTools[key].Select(x =>
                    {
                        var loggerTool = x.Value.ToDwhTool();
                        // An empty part number becomes an empty string, and an empty process name
                        // falls back to the program name from the key.
                        loggerTool.PartsNo = key.PartsNo.IsNullOrEmpty() ? "" : key.PartsNo;
                        loggerTool.ProcessName = key.ProcessName.IsNullOrEmpty() ? key.PgName : key.ProcessName;
                        loggerTool.IsUsedTool = true;
                        return loggerTool;
                    });
                    writeTools.AddRange(usedTools);
                }

                // McId and PathNo are set after all three lists are gathered, so every row of this
                // path, of each kind, carries the real path number key.
                writeTools.ForEach((x) =>
                {
                    x.McId = mcInfo.McId;
                    x.PathNo = pathNo;
                });

                result.AddRange(writeTools);
            }

            return result;
        }

        /// <summary>
        /// 工具LIFE情報一覧を作成する
        /// </summary>
        /// <param name="info"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<GalleVio.SqlServerModel.ToolLife> CreateToolLifeList(MachineInfo info,
            ToolChangeValueType type)
        {
            // Only the normal Items of each path produce rows; multi-group and used-process tools
            // are not included.
            var list = new List<GalleVio.SqlServerModel.ToolLife>();
            foreach (var pathNo in Paths.Keys.ToList())
            {
                foreach (var toolNo in Paths[pathNo].Items.Keys.ToList())
                {
                    var tool = Paths[pathNo].Items[toolNo];

                    //切削基準ではない側のパスがオーバーライドした場合を想定して
                    //トリガーLIFEの方式を切肖削方基準で変えている必要がある。
                    var valueType = tool.AutoManageInfo.Enabled ? tool.AutoManageInfo.LifeValueType : type;
                    // The value type comes from the tool's own auto-management setting when it is
                    // enabled, and from the type argument otherwise. With the Macro type the macro
                    // setting's value type wins in both cases.
                    if (type == ToolChangeValueType.Macro)
                    {
                        valueType = tool.LifeMacroInfo.ValueType;
                    }

                    // Auto management counts as enabled when the tool's own setting is on, or when
                    // the Macro type is used and the macro info is valid.
                    var autoEnabled = tool.AutoManageInfo.Enabled
                                      || (type == ToolChangeValueType.Macro &&
                                          tool.LifeMacroInfo.NonValidInfo.Not());

                    // Each life and config value goes through ToBetweenForCutForce before it is
                    // stored.
                    var info_ = new GalleVio.SqlServerModel.ToolLife
                    {
                        LifePercent = tool.GetToolLifePercent(type, false),
                        McId = info.McId,
                        PathNo = pathNo,
                        ToolDia = tool.Dia,
                        ToolName = tool.Name,
                        ToolNo = tool.No.ToString(),
                        ToolLifeNotSet = tool.GetToolLifeIfDefault(type),
                        ToolAutoManageEnabled = autoEnabled,
                        ToolLifeType = valueType,
                        ToolLifeValue = Tool.ToBetweenForCutForce(tool.GetToolChangeMeasValue(type, false)),
                        ToolLifeConfigValue = Tool.ToBetweenForCutForce(tool.GetToolChangeValueConfig(type, false)),
                        CutForceLifeValue = Tool.ToBetweenForCutForce(tool.CutForceIntegralValue),
                        CutForceLifeConfigValue = Tool.ToBetweenForCutForce(tool.LifeCutForceSum),
                        ToolIsH = tool.IsH
                    };
                    list.Add(info_);
                }
            }

            return list;
        }

        /// <summary>
        /// 工具詳細設定の完了度[0-100%]を取得する
        /// </summary>
        /// <returns></returns>
        public double GetDetailCompPercent()
        {
            try
            {
                var targetCount = 0;
                var completedCountCount = 0;
                foreach (var (_, value) in Paths)
                {
                    // Normal tools are counted through ToolNoKeyItems, and multi-group tools are
                    // counted through each group's dictionary.
                    var pathItem = value;
                    //通常の工具
                    foreach (var pair in pathItem.ToolNoKeyItems)
                    {
                        var (_, value2) = pair;
                        if (value2.IsDetailComplete())
                        {
                            completedCountCount += 1;
                        }

                        targetCount += 1;
                    }

                    //多数個取り工具
                    foreach (var pair in pathItem.OnumTools)
                    {
                        var (_, item) = pair;
                        completedCountCount += item.Count(x => x.Value.IsDetailComplete());
                        targetCount += item.Count;
                    }
                }

                // Avoids dividing by zero when there are no tools. With 3 complete tools out of 4
                // the result is 3 / 4.0 * 100 = 75.
                if (completedCountCount <= 0 || targetCount <= 0)
                {
                    return 0;
                }

                return completedCountCount / Convert.ToDouble(targetCount) * 100;
            }
            catch (Exception ex)
            {
                // Any exception during counting is passed to App.SetErr and reported as 0 percent.
                App.SetErr(ex);
                return 0;
            }
        }

        /// <summary>
        /// 工具情報を取得する
        /// </summary>
        /// <param name="pathNo"></param>
        /// <returns></returns>
        public PathTools GetPathTools(int pathNo)
        {
            // Only the lookup runs under LockObject; callers use the returned PathTools outside
            // the lock.
            lock (LockObject)
            {
                if (Paths.Count <= 0)
                {
                    return new PathTools();
                }

                // A missing path number falls back to the first path in enumeration order instead
                // of throwing.
                if (ContainsPathNo(pathNo).Not())
                {
                    return Paths.Values.FirstOrDefault();
                }

                return Paths[pathNo];
            }
        }


        /// <summary>
        /// 指定した工具設定でツール情報を置き換える
        /// 主に工具アップロード設定を受信した際に使用する。
        /// </summary>
        /// <param name="tools"></param>
        /// <param name="mcInfo"></param>
        public void ReflectByAddOrUpdate(Tools tools, MachineInfoKey mcInfo)
        {
            foreach (var (pathNo, toolsPath) in tools.Paths)
            {
                // A missing path is created first; otherwise GetPathTools would fall back to the
                // first path and merge the incoming tools into the wrong path.
                if (ContainsPathNo(pathNo).Not())
                {
                    AddPath(pathNo);
                }

                GetPathTools(pathNo).ReflectByAddOrUpdate(toolsPath, mcInfo);
            }
        }

        /// <summary>
        /// 各クラスの検査を実行する
        /// </summary>
        public override void Validate()
        {
            // Each path validates itself, and nothing is checked across paths here.
            Paths.ForEach((_, value) => value.Validate());
        }

        /// <summary>
        /// Iniファイルを読み込むための設定を実行する。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        protected override IniBase CreateIni(string path)
        {
            return new IniOnSQLiteST(path);
        }

        /// <summary>
        /// Iniファイルのアクセス方法がIniOnSQLiteSTならTrue
        /// </summary>
        public bool IsIniOnSQLiteST => ToolConfigVersion >= 1;

        /// <summary>
        /// iniからフラグを取得する
        /// </summary>
        /// <param name="ini"></param>
        public void ReadToolConfigVersion(IniBase ini)
        {
            // The caller's section is restored in finally, so it is kept even when reading the
            // value throws.
            var storeSection = ini.Section;
            try
            {
                ini.Section = ToolsGeneralSectionStr;
                ToolConfigVersion = ini.GetValue("ToolConfigVersion", 0);
            }
            finally
            {
                ini.Section = storeSection;
            }
        }

        /// <summary>
        /// データ取得用のオブジェクトを取得する
        /// </summary>
        /// <param name="ini"></param>
        /// <returns></returns>
        private (IniBase result, bool newSource) GetIni(IniBase ini)
        {
            // A new source is opened only when no section is selected yet, the store is an
            // IniOnSQLiteST and ToolConfigVersion is below 1; in every other case the given store
            // is used as is.
            if (string.IsNullOrEmpty(ini.Section).Not())
            {
                return (ini, false);
            }

            if (ini is IniOnSQLiteST == false)
            {
                return (ini, false);
            }

            if (IsIniOnSQLiteST)
            {
                return (ini, false);
            }

            // The old-format file is reopened at the same path as an IniOnSQLite, and the true
            // flag tells the caller that it owns and must dispose that new object.
            ini.Dispose();
            return (new IniOnSQLite(ini.FilePath), true);
        }

        /// <summary>
        /// データ取得用の内部処理を行う
        /// </summary>
        /// <param name="ini"></param>
        /// <returns></returns>
        protected override bool ReadInner(IniBase ini)
        {
            // The version must be read from the given store first, because GetIni uses it to
            // decide whether to switch to the old-format reader.
            ReadToolConfigVersion(ini);

            var (iniData, newSource) = GetIni(ini);
            if (newSource)
            {
                ini = iniData;
            }

            try
            {
                ini.Section = ToolsGeneralSectionStr;
                // A missing PathCount gives one path, and a missing PathNo entry gives path number
                // 0.
                var pathCount = ini.GetValue("PathCount", 1);
                ToolConfigVersion = ini.GetValue("ToolConfigVersion", 0);
                // Paths is cleared before reading, so when a path fails to read the method returns
                // false with only the paths read before it.
                Paths.Clear();
                for (var i = 0; i < pathCount; ++i)
                {
                    var pathNo = ini.GetValue($@"PathNo{i}", 0);
                    var toolPath = new PathTools { PathNo = pathNo };
                    if (toolPath.Read(ini).Not())
                    {
                        return false;
                    }

                    // Two PathNo entries with the same number make Dictionary.Add throw.
                    Paths.Add(pathNo, toolPath);
                }

                var path = Paths.FirstOrDefault().Value;
                // ToolIsH takes the IsH of the first tool of the first path, and is false when
                // there is no path or that path has no tools.
                ToolIsH = path?.Items.FirstOrDefault().Value?.IsH ?? false;

                return true;
            }
            finally
            {
                // Only the store that GetIni opened is disposed here; the caller's store stays
                // open.
                if (newSource)
                {
                    ini.Dispose();
                }
            }
        }

        /// <summary>
        /// H offset flag.
        /// </summary>
        public bool ToolIsH { get; set; }

        /// <summary>
        /// データ書き込み用の内部処理を行う
        /// </summary>
        /// <param name="ini"></param>
        /// <param name="all"></param>
        /// <returns></returns>
        protected override bool WriteInner(IniBase ini, bool all)
        {
            // The store is chosen from the current ToolConfigVersion, because this method does not
            // read the version back from the file first.
            var (iniData, newSource) = GetIni(ini);
            if (newSource)
            {
                ini = iniData;
            }

            try
            {
                ini.Section = ToolsGeneralSectionStr;
                ini.SetValue("PathCount", Paths.Count);
                ini.SetValue("ToolConfigVersion", ToolConfigVersion);
                for (var i = 0; i < Paths.Count; ++i)
                {
                    var key = Paths.Keys.ToList()[i];
                    // The entry is written by position i but holds the PathTools's own PathNo,
                    // which ReadInner later uses as the dictionary key.
                    ini.SetValue($"PathNo{i}", Paths[key].PathNo);
                    if (Paths[key].Write(ini, all).Not())
                    {
                        return false;
                    }
                }

                return true;
            }
            finally
            {
                if (newSource)
                {
                    ini.Dispose();
                }
            }
        }
        #endregion

        #region "Methods" 共通メソッド

        /// <summary>
        /// リソース文字列を取り出す
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        private static string ResStr(int no)
        {
            // Strings are looked up in the resource set named after this class.
            return App.ResStr.Get(nameof(Tools), no);
        }

        /// <summary>
        /// 工具画面のインデックスリストを表示する
        /// </summary>
        /// <param name="targetCount"></param>
        public static List<int> GetPageIndexList(int targetCount)
        {
            // Pages hold PageToolLimit tools each, so 2500 tools give Ceiling(2.5) = 3 pages,
            // indexes 0 to 2, and 0 tools give an empty list.
            var pageCount = Math.Ceiling(targetCount / PageToolLimit.ToDbl());
            var list = Enumerable.Range(0, (int)pageCount).ToList<int>();
            // Pages beyond the last one that ToolMaxIndex can fill are dropped, whatever
            // targetCount is.
            var maxIndex = Math.Ceiling(PathTools.ToolMaxIndex / PageToolLimit.ToDbl()) - 1;
            return list.Where(x => x <= maxIndex).ToList();
        }

        /// <summary>
        /// 自インスタンスに値をコピーする。工具LIFE値を保持する
        /// </summary>
        /// <param name="copyItem"></param>
        public void CopyFromWithoutToolLifeValue(Tools copyItem)
        {
            var backData = new Dictionary<int, PathTools>();
            foreach (var (key, value) in Paths)
            {
                // Each path is cloned before CopyFrom overwrites this instance, so the current
                // tool-life values can be put back afterwards.
                backData.Add(key, value.CloneAndCast<PathTools>());
            }

            CopyFrom(copyItem);
            foreach (var (key, _) in Paths)
            {
                // Paths that exist only in copyItem have no backup and keep the copied values.
                if (backData.ContainsKey(key).Not())
                {
                    continue;
                }

                var path = Paths[key];
                var backDataPath = backData[key];
                path.Items.ForEach((x, y) =>
                {
                    // Tools are matched by their item key in Items, not by tool number; tools at
                    // keys with no backup keep the copied values.
                    if (backData[key].Items.ContainsKey(x))
                    {
                        var backTool = backDataPath.Items[x];
                        y.CopyFromCloneValues(backTool);
                    }
                });
            }
        }
        #endregion
    }
}
