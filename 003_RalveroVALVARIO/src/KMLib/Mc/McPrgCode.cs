/*
 * Wraps NC program lines in a read-only list and derives machining facts from their text: sequence
 * numbers, per-line comments, program info fields, tools, modal G codes, address values and end
 * markers. The constructor and Set both call RefreshPrgInfo, which rebuilds SeqNos, the cached
 * Comments list and IsNotGetPrg. Several later steps read that cached Comments list rather than
 * re-extracting comments: the part-number candidate search, volume detection, comment-to-info
 * lookup and, except for puma_Mg machines, end-comment detection. Info fields, tools, variable
 * values and end markers are filled only when SetPrgCodeInfos, RefreshPrgTools, CalcVariableValues
 * and RefreshCommentEndInfo are called, and they must be called again after Set.
 */
namespace Ralvero.VALVARIO.KMLib.Mc;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using GalleVio;
using GalleVio.ChipFragmentationPrgs;
using GalleVio.Enums;
using GalleVio.SqlServerModel;

/// <summary>
///     NCプログラムのコード<br />
///     コード実体は常にstringだが,プロパティに解析した値を持たせている
/// </summary>
public class McPrgCode : ReadOnlyCollection<string>
{
    public const int InvalidPrgNo = -1;
    public const int InvalidBlockNo = -1;
    /// <summary>
    /// SetPrgCodeInfos scans at most this many leading lines for info fields.
    /// </summary>
    internal const int SearchRowCount = 50;
    /// <summary>
    /// Group 1 is the text between "(KOM-MICS" and the last '@'. GetEqualizeTimes parses it as an
    /// int.
    /// </summary>
    private const string EqualizeVerCommentRegxStr = @"\(KOM-MICS(.+)@.+\)";
    /// <summary>
    /// IsWarmUpPrg accepts both words whatever the current language. CurrentWarmUpStr picks one of
    /// them by language.
    /// </summary>
    private const string DankiStrJP = "DANKI";
    private const string DankiStrEN = "WARMUP";
    /// <summary>
    /// Any comment containing this text, ignoring case, sets IsNotGetPrg.
    /// </summary>
    private const string NotGetCommentStr = "DONOTGET";
    /// <summary>
    /// Caps the number of GetGcodes calls that share one searchCount, which bounds the backward
    /// recursion.
    /// </summary>
    private const int GCodeSearchLimit = 100;
    /// <summary>
    /// A line counts as carrying addresses only if, after its comments are removed, it contains one
    /// of these letters. GetBlockVarValues uses this set without 'G' as the motion addresses.
    /// </summary>
    private readonly List<char> GChars = ['G', 'X', 'Y', 'Z', 'I', 'J', 'K', 'R', 'P', 'Q', 'U', 'V', 'W'];

    /// <summary>
    /// ToList copies the given lines into a new list, so later changes to the source do not reach
    /// this collection. Set replaces that list's contents through Items.
    /// </summary>
    public McPrgCode(IEnumerable<string> codes) : base(codes.ToList())
    {
        Date = default;
        UsedDate = default;
        SeqNos = [];
        PrgCodeInfos = [];
        // Each info dictionary is seeded for every PrgCodeInfoType so later lookups by type find a
        // key. Strings start empty, flags start false, and rows start at int.MinValue, which means
        // no row was found.
        PrgCodeInfos.Initialize(PrgCodeInfoTypeMixin.GetAll(), _ => "");
        MainPrgCodeInfos = [];
        MainPrgCodeInfos.Initialize(PrgCodeInfoTypeMixin.GetAll(), _ => "");
        PrgCodeInfoExists = [];
        PrgCodeInfoExists.Initialize(PrgCodeInfoTypeMixin.GetAll(), _ => false);
        PrgCodeInfoRows = [];
        PrgCodeInfoRows.Initialize(PrgCodeInfoTypeMixin.GetAll(), _ => int.MinValue);
        PrgCodeInfoCommentExists = [];
        PrgCodeInfoCommentExists.Initialize(PrgCodeInfoTypeMixin.GetAll(), _ => false);
        VariableValues = new Dictionary<int, List<McPrgBlockVariableInfo>>();
        RowTools = new SortedList<int, Tool>();
        RowToolsFirstRefresh = true;
        VolumeCommentEnabled = false;
        VolumeCount = 1;
        Comments = [];

        // The property initializer runs before this body, so CommentToInfoStr already exists here.
        CommentToInfoStr.Initialize(CommentToInfoTypeMixin.GetAll(), _ => "");
        // Must come last because it reads the lines and replaces the empty Comments list.
        // OtherGetCommentAct is still null at this point, even when set by an object initializer,
        // so comments here always come from GetComment.
        RefreshPrgInfo();
    }

    public Dictionary<CommentToInfoType, string> CommentToInfoStr { get; set; } = [];

    /// <summary>
    /// RefreshCommentEndInfo fills this object and IsCommentEnd reads it.
    /// </summary>
    public PgCodeCommentEndInfo CommentEndInfo { get; set; } = new PgCodeCommentEndInfo();
    #region Property

    /// <summary>
    ///     NC生成日付
    /// </summary>
    public DateTime Date { get; set; }

    /// <summary>
    ///     NCCUT使用日付
    /// </summary>
    public DateTime UsedDate { get; set; }

    public Dictionary<PrgCodeInfoType, bool> PrgCodeInfoExists { get; }

    /// <summary>
    /// Holds the line index where each field was first found within the scanned range, or
    /// int.MinValue when it was not found.
    /// </summary>
    public Dictionary<PrgCodeInfoType, int> PrgCodeInfoRows { get; }

    public Dictionary<PrgCodeInfoType, string> PrgCodeInfos { get; }

    /// <summary>
    /// Set only by UpdateMainPrgInfo and compared by EqualsProcessInfo. It is independent of
    /// PrgCodeInfos.
    /// </summary>
    public Dictionary<PrgCodeInfoType, string> MainPrgCodeInfos { get; }

    /// <summary>
    /// SetPrgCodeInfos only ever raises these flags to true and never clears them. A part-code
    /// comment seen in an earlier call therefore still suppresses the candidate search in later
    /// calls.
    /// </summary>
    public Dictionary<PrgCodeInfoType, bool> PrgCodeInfoCommentExists { get; }

    /// <summary>
    /// Keyed by line index. RefreshPrgTools replaces the whole list, and only lines that yielded a
    /// tool appear in it.
    /// </summary>
    public SortedList<int, Tool> RowTools { get; set; }

    /// <summary>
    /// Stays true until RefreshPrgTools finishes a run over a non-empty program.
    /// </summary>
    public bool RowToolsFirstRefresh { get; set; }

    /// <summary>
    /// Keyed by line index. Filled by CalcVariableValues.
    /// </summary>
    public Dictionary<int, List<McPrgBlockVariableInfo>> VariableValues { get; }

    public bool VolumeCommentEnabled { get; private set; }

    /// <summary>
    /// RefreshVolumeInfo resets this to 1 and then takes the value from the last COUNT comment
    /// found.
    /// </summary>
    public int VolumeCount { get; private set; }
    public static string CurrentWarmUpStr => ResString.Language.Equals("JP") ? DankiStrJP : DankiStrEN;

    public static string InvalidPrgName => McPrgFuncs.PrgNoToStr(InvalidPrgNo);

    /// <summary>
    /// チップ破断制御機能で切断されたNCPgCodeかどうか
    /// </summary>
    public bool IsNotGetPrg { get; private set; }

    /// <summary>
    /// コメント内検出の部番候補
    /// </summary>
    public string PartNumberCandidateStr { get; set; }

    /// <summary>
    /// コメント内に部番候補が存在するかどうか
    /// </summary>
    public bool ExistPartNumberCandidate { get; set; }

    /// <summary>
    /// 替刃工程のプログラムかどうか
    /// </summary>
    public bool IsMainPrg { get; set; }

    /// <summary>
    /// One list per line, with the same index as the line. It is rebuilt by RefreshPrgInfo and, for
    /// puma_Mg, by RefreshCommentEndInfo.
    /// </summary>
    public List<List<string>> Comments { get; private set; }

    /// <summary>
    /// Has one entry per line holding the most recent N number at or above that line, or 0 before
    /// the first one.
    /// </summary>
    private List<int> SeqNos { get; }
    #endregion Property

    /// <summary>
    /// Escapes only '+', which is enough for the current "+AT+" value to be matched literally.
    /// </summary>
    private static string OtherAtStrToRegex => OtherAtStr.Replace("+", @"\+");
    /// <summary>
    /// Captures the digits after "(COUNT" and either '@' or OtherAtStr, with any non-word
    /// characters in between. For example, "(COUNT@12)" gives "12", and so does "(COUNT+AT+12)".
    /// </summary>
    private static string VolumeRegexStr => @"(?<=\(\W*COUNT\W*(@|" + OtherAtStrToRegex + @")\W*)\d+";
    /// <summary>
    /// When set, GetPrgComments uses this delegate instead of bracket extraction. SetPrgCodeInfos
    /// also uses it to replace each scanned line with the delegate's first result.
    /// </summary>
    public Func<string, List<string>> OtherGetCommentAct { get; set; }

    public void CalcVariableValues(MachineMajorType majorType)
    {
        // Cleared first because Add throws on a key that already exists.
        VariableValues.Clear();
        for (var i = 0; i < Count; i++)
        {
            var res = GetBlockVarValues(i, majorType);
            VariableValues.Add(i, res);
        }
    }

    public McPrgCode Clone()
    {
        // Runs the constructor again, so SeqNos, Comments and IsNotGetPrg are recomputed. Only the
        // two dates are carried over; info fields, tools and OtherGetCommentAct are not.
        return new McPrgCode(this) { Date = Date, UsedDate = UsedDate };
    }

    public McPrgCode CloneWithInfo()
    {
        var r = Clone();
        // Copies only the field values and IsMainPrg. The exists, row and main-program
        // dictionaries keep their constructor defaults.
        r.PrgCodeInfos.Initialize(PrgCodeInfos.Keys, x => PrgCodeInfos[x]);
        r.IsMainPrg = IsMainPrg;
        return r;
    }

    public bool EqualsProcessInfo(string partsNum, string processName, bool pNumExist, bool processExist)
    {
        // Each criterion is checked only when its argument is non-empty and its exists flag is
        // true; otherwise it counts as a match. For example, an empty partsNum with processName
        // "OP10" compares only the process name.
        var isEqPartsNum = true;
        if (partsNum.IsNullOrEmpty().Not() && pNumExist)
        {
            isEqPartsNum = MainPrgCodeInfos[PrgCodeInfoType.PartCode].Validate()
                .Equals(partsNum.Validate());
        }

        var isEqProcessInfo = true;
        if (processName.IsNullOrEmpty().Not() && processExist)
        {
            var info = MainPrgCodeInfos[PrgCodeInfoType.ProcessName];
            isEqProcessInfo = processName.EqualsIgnoreCase(info);
        }

        return isEqPartsNum && isEqProcessInfo;
    }

    public bool ExistMacroEnableComment()
    {
        // Recomputes comments instead of using the cached Comments, so it reflects
        // OtherGetCommentAct if that is set.
        var comments = GetPrgComments().SelectMany(x => x).ToList();
        // MacroEnableStr is inserted unescaped, so this matches any comment that contains it as a
        // regex.
        var regex = new Regex(@".*{0}.*".FormatStr(MacroEnableStr));
        foreach (var comment in comments)
        {
            if (regex.Match(comment).Success)
            {
                return true;
            }
        }

        return false;
    }

    public int GetBlockNo(int seqNo)
    {
        for (var i = 0; i < SeqNos.Count; i++)
        {
            if (SeqNos[i] == seqNo)
            {
                return i;
            }
        }

        return 0;
    }

    public int GetBlockSeqNo(int blockNo)
    {
        // An out-of-range line also yields 0.
        if (SeqNos.ContainsIndex(blockNo).Not())
        {
            return 0;
        }

        return SeqNos[blockNo];
    }

    /// <summary>
    /// 指定した行のコメントを抽出する
    /// </summary>
    /// <param name="blockNo">対象行のブロック番号</param>
    /// <returns>ブロック内のコメントマッチリスト</returns>
    public List<string> GetComment(int blockNo, bool shortestMatch = false)
    {
        var comments = new List<string>();
        if (this.ContainsIndex(blockNo).Not())
        {
            return [];
        }

        var code = this[blockNo];

        // The greedy form gives one span from the first '(' to the last ')'. The shortest form
        // gives each pair separately. For example, "G0(A)X1(B)" gives "(A)X1(B)" in greedy form,
        // and "(A)" and "(B)" in shortest form.
        var regex = new Regex(shortestMatch ? @"\(.*?\)" : @"\(.*\)");
        var matches = regex.Matches(code);

        if (matches.Count == 0)
        {
            return [];
        }

        comments.AddRange(matches.Cast<Match>().Select(match => match.Value.ReplaceNonValidStr()));

        return comments;
    }

    public int GetEqualizeTimes()
    {
        // Stays 0 when no comment matches. Otherwise the result is the largest number found; for
        // example, "(KOM-MICS3@X)" contributes 3.
        var times = 0;
        var comments = GetPrgComments().SelectMany(x => x).ToList();
        var commentRegex = new Regex(EqualizeVerCommentRegxStr);
        foreach (var comment in comments)
        {
            var match = commentRegex.Match(comment);
            if (match.Success.Not() || match.Groups.Count < 2)
            {
                continue;
            }

            times = Math.Max(match.Groups[1].Value.ToInt(), times);
        }

        return times;
    }

    public Version GetEqualizeVersion()
    {
        // Starts at Version 0.0, so the result is 0.0 when no line carries a version. Lines
        // without one return null and are skipped.
        var maxVersion = new Version();
        if (Count <= 0)
        {
            return maxVersion;
        }

        foreach (var code in this)
        {
            var version = McPrgFuncs.FindEqualizeVersion(code);
            if (version != null && maxVersion < version)
            {
                maxVersion = version;
            }
        }

        return maxVersion;
    }

    public ChipFragPrgInfo GetChipFragPrgInfo()
    {
        var result = new ChipFragPrgInfo();


        var comments = GetPrgComments().SelectMany(x => x).ToList();
        // The type and version are read only when the marker comment is present; otherwise the
        // defaults of a new ChipFragPrgInfo are kept.
        result.IsChipFragPrg = PrgCodeCheck(comments, ChipFragPrgRegex);
        if (result.IsChipFragPrg)
        {
            // The macro marker decides between Macro and Conversational. Without it the program is
            // treated as Conversational.
            result.ChipFragPrgType = PrgCodeCheck(comments, ChipFragPrgMacroRegex)
                ? ChipFragPrgType.Macro
                : ChipFragPrgType.Conversational;
            result.ChipFragPrgVersion = GetPrgVersion(comments);
        }
        return result;
    }

    public ChatterSupPrgInfo GetChatterSupPrgInfo()
    {
        var result = new ChatterSupPrgInfo();


        var comments = GetPrgComments().SelectMany(x => x).ToList();
        // Follows the same steps as GetChipFragPrgInfo but with the chatter markers, and it
        // reports the type with the same ChipFragPrgType values.
        result.IsChatterSupPrg = PrgCodeCheck(comments, ChatterSupPrgRegex);
        if (result.IsChatterSupPrg)
        {
            result.ChatterSupPrgType = PrgCodeCheck(comments, ChatterSupPrgMacroRegex)
                ? ChipFragPrgType.Macro
                : ChipFragPrgType.Conversational;
            result.ChatterSupPrgVersion = GetPrgVersion(comments);
        }
        return result;
    }

    private static bool PrgCodeCheck(IEnumerable<string> texts, Regex regex)
    {
        return texts.Any(x => regex.IsMatch(x));
    }

    private static double GetPrgVersion(IEnumerable<string> texts)
    {
        return texts.Max(x =>
        {
            var match = KomMicsPrgVerRegex.Match(x);
            if (match.Groups.Count != 2)
            {
                return -1d;
            }

            return match.Groups[1].Value.ToDbl();
        });
    }

    public List<double> GetGcodes(
        int blockNo, MachineMajorType majorType, ref int searchCount, bool continueSearch = false, double[] searchCode = null)
    {
        #region CheckParam

        var preserve = new List<double>();
        // Incremented before any check, so every call counts toward GCodeSearchLimit, including
        // calls that return at once.
        searchCount++;
        if (GalleVio.MachineMajorTypeMixIn.IsMc(majorType).Not())
        {
            return preserve;
        }

        if (this.ContainsIndex(blockNo).Not())
        {
            return preserve;
        }

        if (searchCount > GCodeSearchLimit)
        {
            return preserve;
        }

        #endregion CheckParam

        #region RemoveComment

        var code = this[blockNo];
        code = code.ToUpper();

        // Greedy removal deletes everything from the first '(' to the last ')', and the same
        // applies to square brackets, so G codes inside either are ignored.
        code = code.ReplaceByRegex(@"\(.*\)", "");
        code = code.ReplaceByRegex(@"\[.*\]", "");

        #endregion RemoveComment

        #region CheckGCodeUnexists

        // On the first call, a line with no address letter gives an empty result. During the
        // backward search, continueSearch lets such lines pass so the walk continues upward.
        if (code.ContainsAny(GChars).Not() && continueSearch.Not())
        {
            return [];
        }

        #endregion CheckGCodeUnexists

        var matches = GCodeRegex.Matches(code);

        if (matches.Count == 0 || matches.Cast<Match>().Select(match => Convert.ToDouble(match.Value)).All(x => OneShotGCode.Contains(x)))
        {
            if (blockNo - 1 < 0)
            {
                return [];
            }

            return GetGcodes(blockNo - 1, majorType, ref searchCount, true, searchCode);
        }

        preserve.AddRange(matches.Cast<Match>().Select(match => Convert.ToDouble(match.Value)));

        if (searchCode != null && preserve.ContainsAny(searchCode).Not())
        {
            //退避行が条件に合致しない場合は再検索
            return GetGcodes(blockNo - 1, majorType, ref searchCount, true, searchCode);
        }

        return preserve;
    }

    public static string GetHeatSymbol(string materialStr, ref string materialInfoStr)
    {
        // ハイフンで分割して,記号を取得する
        // なかったら記号なし扱い
        var result = materialInfoStr.Split("-".ToArray());
        // Only the first and last hyphen parts are used. For example, "A-B-C" where "C" is a known
        // symbol leaves materialInfoStr as "A" and returns "C".
        materialInfoStr = result[0];
        var s = result.Length >= 2 ? result.Last() : "";
        string heatSymbol;
        if (HeatTreatmentTypeMixin.GetAll().Any(x => x.Symbol().Equals(s)))
        {
            heatSymbol = s;
        }
        else
        {
            // When there is no known symbol, the material text is restored from materialStr and
            // the untreated symbol is returned. SetPrgCodeInfos passes the same string in both
            // arguments.
            materialInfoStr = materialStr;
            heatSymbol = HeatTreatmentType.Untreat.Symbol();
        }

        return heatSymbol;
    }

    /// <summary>
    /// 指定した行のコメントからPause用のコメントを抽出する
    /// </summary>
    /// <param name="blockNo">対象行のブロック番号</param>
    /// <returns>Pauseコメント</returns>
    public List<string> GetPauseComment(int blockNo)
    {
        // Only the first comment of the line is converted. On a line without comments,
        // FirstOrDefault passes null to CommentToPauseComment.
        return GetComment(blockNo, shortestMatch: true).FirstOrDefault().CommentToPauseComment();
    }

    public List<List<string>> GetPrgComments()
    {
        var results = new List<List<string>>();
        for (var i = 0; i < Count; i++)
        {
            //等速ミリングなど(#[])のコメントも取る為,shortestMatch使用
            List<string> comments;
            if (OtherGetCommentAct == null)
            {
                comments = GetComment(i, shortestMatch: true);
            }
            else
            {
                // Inside this loop the index is always in range, so each line goes to the
                // delegate.
                comments = this.ContainsIndex(i) ? OtherGetCommentAct(this[i]) : [];
            }

            results.Add(comments);
        }

        return results;
    }

    public string GetPrgName()
    {
        foreach (var code in this)
        {
            // Comments are removed before the check, and the stripped line is what gets returned.
            // The result is an empty string when no line qualifies.
            var line = RemoveCommentAll(code);
            if (McPrgFuncs.LineIsPgLine(line))
            {
                return line;
            }
        }

        return "";
    }

    public int GetPrgRow()
    {
        foreach (var (item, i) in this.Select((item, i) => (item, i)))
        {
            var line = RemoveCommentAll(item);
            if (McPrgFuncs.LineIsPgLine(line))
            {
                return i;
            }
        }

        // Returns 1, not an invalid marker, when no program line is found.
        return 1;
    }

    public List<char> GetVarChar(int blockNo)
    {
        var result = new List<char>();
        if (this.ContainsIndex(blockNo).Not())
        {
            return [];
        }

        // 確認対象
        var code = this[blockNo];
        code = code.ToUpper();
        // コメントだけなら無視
        code = code.ReplaceByRegex(@"\(.*\)", "");
        code = code.ReplaceByRegex(@"\[.*\]", "");
        // G以降があるかどうか
        if (code.ContainsAny(GChars).Not())
        {
            return [];
        }

        // 確認
        var regex = new Regex("[A-Z]");
        var matches = regex.Matches(code);
        if (matches.Count == 0)
        {
            return [];
        }

        // Collects every uppercase letter in line order, keeping duplicates. For example,
        // "N10G1X5.(A)" gives N, G and X.
        result.AddRange(matches.Cast<Match>().Select(match => match.Value[0]));

        return result;
    }

    /// <summary>
    ///     指定した行がG01?行かどうか
    /// </summary>
    /// <returns>G01?行ならTrue,それ以外はFalse</returns>
    public bool IsG(int blockNo)
    {
        if (this.ContainsIndex(blockNo).Not())
        {
            return false;
        }
        var code = this[blockNo];
        // コメントだけなら無視
        code = code.ToUpper();
        code = code.ReplaceByRegex(@"\(.*\)", "");
        code = code.ReplaceByRegex(@"\[.*\]", "");
        // Uses a narrower set than GChars: a line with only R, P, Q, U, V or W addresses returns
        // false.
        return code.ContainsAny([
            'G', 'X', 'Y', 'Z', 'I', 'J', 'K'
        ]);
    }

    public (bool isMPrg, string diagStr) IsMachineDiagnosis()
    {
        var comments = GetPrgComments();
        // Returns the first matching comment text so callers can show it.
        foreach (var comment in comments.Flat())
        {
            if (MachineDiagnosisRegex.IsMatch(comment))
            {
                return (true, comment);
            }
        }

        return (false, "");
    }

    /// <summary>
    /// Any field value, not just the part or process fields, can mark the program as warm-up. The
    /// parameter shadows the instance property name.
    /// </summary>
    public static bool IsWarmUpPrg(
        Dictionary<PrgCodeInfoType, string> PrgCodeInfos)
    {
        foreach (var prgCodeInfo in PrgCodeInfos)
        {
            var item = prgCodeInfo.Value;
            if (item.IsNullOrEmpty().Not() &&
                (item.EqualsIgnoreCase(DankiStrJP) || item.EqualsIgnoreCase(DankiStrEN)))
            {
                return true;
            }
        }

        return false;
    }

    public void RefreshPrgTools(ToolInfos infos, MtType mtType, bool toolIsH)
    {
        try
        {
            // Tools are built into a new list and assigned only after the loop, so an exception
            // leaves the previous RowTools and RowToolsFirstRefresh unchanged.
            var changeTools = new SortedList<int, Tool>();
            if (Count <= 0)
            {
                // An empty program returns before RowToolsFirstRefresh is cleared.
                return;
            }

            for (var i = 0; i < Count; i++)
            {
                var code = this[i];
                var toolComment = RegexToolComment(code);
                if (toolComment != null && toolComment.IsNullOrEmpty().Not())
                {
                    // The converter's Infos is static state, and it is set again before each
                    // conversion.
                    ProcessToolConverter.Infos = infos;
                    var tool = ProcessToolConverter.CommentToTool(toolComment, mtType);
                    if (tool != null && !changeTools.ContainsKey(i))
                    {
                        tool.IsH = toolIsH;
                        changeTools.Add(i, tool);
                    }
                }
            }

            RowTools = changeTools;
            RowToolsFirstRefresh = false;
        }
        catch (Exception ex)
        {
            App.SetErr(ex);
        }
    }

    public void RefreshCommentEndInfo(string prgName, MachineMajorType mcInfoMajorType)
    {
        //コメントでの終了判断で使用することが確認されているのが「端面溝入れ」「切断」のみ

        CommentEndInfo.EndCommentBlocks.Clear();
        // Only puma_Mg rebuilds Comments here. Other types use the list cached at construction or
        // by Set.
        if (mcInfoMajorType == MachineMajorType.puma_Mg)
        {
            Comments = GetPrgComments();
        }

        for (var i = 0; i < Comments.Count; i++)
        {
            // Stores line indexes of end comments. IsCommentEnd compares block numbers against
            // them.
            if (PgCodeCommentEndInfo.CheckEndComment(Comments[i], mcInfoMajorType))
            {
                CommentEndInfo.EndCommentBlocks.Add(i);
            }
        }

        // Derived from the list so that IsCommentEnd can return early when no end comment exists.
        CommentEndInfo.HasEndComment = CommentEndInfo.EndCommentBlocks.Any();

        App.AddLog(
            this.Method(),
            "Prg={0} EndComment={1} HasEndComment={2} majorType={3}".FormatStr(prgName,
                CommentEndInfo.EndCommentBlocks.JoinStr(","), CommentEndInfo.HasEndComment, mcInfoMajorType));
    }

    public static (string str, bool commentIsActive) RegexCodeInfo(
        PrgCodeInfoType type, string code, MachineMajorType majorType, bool otherCommentEnabled = false)
    {
        // Delegates to McPrgFuncs. The flag tells whether the value came from a comment.
        return McPrgFuncs.RegexCodeInfo(type, code, majorType, otherCommentEnabled);
    }

    public static string RemoveComment(string code)
    {
        return McPrgCodeHelper.RemoveComment(code);
    }

    public static string RemoveCommentAll(string code)
    {
        return McPrgCodeHelper.RemoveCommentAll(code);
    }

    /// <summary>
    ///     指定行から退避行を見ていって,90か91を返す
    /// </summary>
    /// <param name="blockNo">指定行</param>
    /// <returns>90なら絶対値，91なら増分値</returns>
    public double SearchG91OrG90(int blockNo, MachineMajorType majorType)
    {
        //退避数を初期化
        var searchCount = 0;
        var searchG90Or91 = GetGcodes(blockNo, majorType, ref searchCount, false, [90, 91]);
        if (searchG90Or91.Count <= 0)
        {
            // A program with no G90 or G91 at or above the line is treated as absolute.
            return 90; //見つからなかった場合は絶対値指定
        }

        // If both appear on the same line, 90 wins. For example, [91,1] gives 91.
        if (searchG90Or91.Contains(90).Not())
        {
            //増分値
            return 91;
        }

        return 90;
    }

    public void Set(IList<string> codes)
    {
        // Items is the wrapped list, so the collection changes in place. Info fields, tools,
        // variable values and end markers are not updated here.
        Items.Clear();
        foreach (var item in codes)
        {
            Items.Add(item);
        }

        RefreshPrgInfo();
    }

    /// <summary>
    ///     プログラム工程情報を更新する
    /// </summary>
    /// <param name="majorType">機種大分類</param>
    /// /// <param name="otherCommentEnabled">インクリメントのコメント@判定を無効にするかどうか</param>
    /// <returns></returns>
    public bool SetPrgCodeInfos(MachineMajorType majorType, List<PartsNoFormat> formats, bool otherCommentEnabled = false)
    {
        try
        {
            PartNumberCandidateStr = "";
            ExistPartNumberCandidate = false;
            if (Count <= 0)
            {
                return true;
            }

            // For example, a 30-line program scans 30 lines, and a 200-line program scans 50.
            var searchRange = Math.Min(Count, SearchRowCount);

            var values = new Dictionary<PrgCodeInfoType, string>();
            values.Initialize(PrgCodeInfoTypeMixin.GetAll(), _ => "");
            var commentExist = new Dictionary<PrgCodeInfoType, bool>();
            commentExist.Initialize(PrgCodeInfoTypeMixin.GetAll(), _ => false);
            var valueRows = new Dictionary<PrgCodeInfoType, int>();
            valueRows.Initialize(PrgCodeInfoTypeMixin.GetAll(), _ => int.MinValue);

            for (var i = 0; i < searchRange; i++)
            {
                var item = this[i];

                foreach (var type in PrgCodeInfos.Keys.ToList())
                {
                    // The first line that yields a value wins, so later lines cannot overwrite it.
                    if (values[type].IsNullOrEmpty().Not())
                    {
                        //取得済みならスキップ
                        continue;
                    }

                    if (OtherGetCommentAct != null)
                    {
                        var tmp = OtherGetCommentAct(item);
                        // Falls back to the raw line when the delegate returns nothing.
                        item = tmp.FirstOrDefault() ?? item;
                    }

                    var (restr, infoIsComment) = RegexCodeInfo(type, item, majorType, otherCommentEnabled);
                    var regexedValue = restr;

                    //コメントから取得していた場合は更新
                    if (infoIsComment)
                    {
                        // A comment hit is recorded and clears the value. The value is then filled
                        // below only when a string came back and the type is not AncInfo.
                        commentExist[type] = infoIsComment;
                        values[type] = "";
                    }

                    //取得できなかった場合は Nullなのでスキップ
                    if (regexedValue == null || type.AncInfo())
                    {
                        continue;
                    }

                    //熱処理記号の場合は分ける
                    if (type.Equals(PrgCodeInfoType.Material))
                    {
                        // Because filled types are skipped, a non-empty symbol set here keeps a
                        // later direct match for HeatTreatmentSymbol from replacing it.
                        var heatTreatmentSymbol = GetHeatSymbol(regexedValue, ref regexedValue);
                        values[PrgCodeInfoType.HeatTreatmentSymbol] = heatTreatmentSymbol;
                    }

                    //コメント等制御文字をぬく
                    values[type] = regexedValue.ReplaceNonValidStr();
                    // Records the line index of the value that was kept.
                    valueRows[type] = i;
                }
            }

            //部番が取得できなかった場合は候補を探す
            if (values[PrgCodeInfoType.PartCode].IsNullOrEmpty() &&
                PrgCodeInfoCommentExists[PrgCodeInfoType.PartCode].Not() &&
                commentExist[PrgCodeInfoType.PartCode].Not())
            {
                var candidate = GetPartNumberCandidate(formats);
                if (candidate.IsNullOrEmpty().Not())
                {
                    PartNumberCandidateStr = candidate;
                    ExistPartNumberCandidate = true;
                    App.AddLog("ExistPartNumberCandidate Num=" + candidate);
                }
            }

            foreach (var type in PrgCodeInfos.Keys.ToList())
            {
                PrgCodeInfos[type] = values[type];
                PrgCodeInfoExists[type] = values[type].IsNullOrEmpty().Not();
                PrgCodeInfoRows[type] = valueRows[type];
                if (commentExist[type])
                {
                    // Flags are only raised here, which is why they persist between calls.
                    PrgCodeInfoCommentExists[type] = commentExist[type];
                }
            }

            // 暖機プログラムのときは暖機設定
            if (IsWarmUpPrg(PrgCodeInfos))
            {
                var warmUpSetTypes = new List<PrgCodeInfoType>();
                warmUpSetTypes.Add(PrgCodeInfoType.PartCode);
                warmUpSetTypes.Add(PrgCodeInfoType.PartsName);
                warmUpSetTypes.Add(PrgCodeInfoType.ProcessName);

                foreach (var warmUpSetType in warmUpSetTypes)
                {
                    PrgCodeInfos[warmUpSetType] = CurrentWarmUpStr;
                    PrgCodeInfoExists[warmUpSetType] = true;
                }
            }

            // Uses the cached Comments, so a program changed through Set is covered only because
            // Set refreshed that cache.
            RefreshVolumeInfo();

            App.AddLog(nameof(McPrgCode), GetPrgName() + "," + GetPrgInfoStr());

            return true;
        }
        catch (Exception ex)
        {
            App.SetErr(ex);
            // Some fields may already have been written by this call before the failure.
            return false;
        }
    }

    public void UpdateRowCommentToInfo(
        Dictionary<CommentToInfoType, int> targetPgRows)
    {
        try
        {
            Skin.Log(nameof(McPrgCode) + "." + nameof(UpdateRowCommentToInfo), log =>
            {
                // Every entry is cleared first, so types not listed in targetPgRows end up empty.
                foreach (var key in CommentToInfoStr.Keys.ToList())
                {
                    CommentToInfoStr[key] = "";
                }

                if (Count <= -1)
                {
                    return;
                }

                var disassembledCommentLines = Comments;

                foreach (var (type, row) in targetPgRows)
                {
                    if (row <= -1)
                    {
                        continue;
                    }
                    // A negative or out-of-range row gives no lines and is skipped.
                    var commentLines = disassembledCommentLines.ValueOrDefault(row);

                    if (commentLines.IsNullOrEmpty())
                    {
                        continue;
                    }
                    // Only the first comment of the row is used, trimmed and with its bracket
                    // removed.
                    CommentToInfoStr[type] = commentLines.FirstOrDefault()?.Trim().RemoveBracket("(").Trim() ?? "";
                    log.AddLog($"AddValue Block={row} commentList={commentLines.JoinStr(",")}");
                }

                log.AddLog(
                    $"Comp CommentCount={disassembledCommentLines.Count} Values={CommentToInfoStr.Select(x => $"[{x.Key}={x.Value}]").JoinStr(",")}");
            });
        }

        catch (Exception ex)
        {
            App.SetErr(ex);
        }
    }
    private List<McPrgBlockVariableInfo> GetBlockVarValues(int blockNo, MachineMajorType majorType)
    {
        var code = this[blockNo];
        code = code.ToUpper();
        // Uppercased first because GetLineVariableInfos only treats 'A' to 'Z' as address letters.
        code = RemoveCommentAll(code);
        var matches = GetLineVariableInfos(code);

        // インクリメントで書かれているプログラムなら処理を上書き
        // 大文字G以外のブロックで変数の取得を試行 + 失敗したら遡って確認
        var ncVariableCharacters = new List<char>(GChars);
        ncVariableCharacters.Remove('G');
        var searchCount = 0;

        // Applies only to lines that carry a motion address but no G address, where the modal G
        // codes must come from earlier lines.
        if (
            matches.Any(x => ncVariableCharacters.Contains(x.VariableChar))
        )
        {
            if (matches.All(x => x.VariableChar.Equals('G').Not()))
            {
                // G制御文字は無い
                // Gが存在しないブロックなら一つ上を探す
                if (blockNo - 1 >= 0)
                {
                    // This line has no G code, so GetGcodes moves upward from it on its own.
                    var prevGCodes = GetGcodes(blockNo, majorType, ref searchCount);
                    // All is true for an empty list as well, so an empty result also starts a
                    // second search one line up. Both searches share searchCount, so the 100-call
                    // limit covers them together.
                    if (prevGCodes.All(x=>OneShotGCode.Contains(x)))
                    {
                        //ワンショットコードの場合は再探索
                        prevGCodes = GetGcodes(blockNo - 1, majorType, ref searchCount);
                    }
                    // Inherited codes are added with no decimal point and empty source text. For
                    // example, "X10." below "G1X0" gives X with value 10 and a point, plus G with
                    // value 1.
                    matches.AddRange(prevGCodes.Select(d => new McPrgBlockVariableInfo('G', d, false, "")));
                }
            }
        }

        return matches;
    }

    private List<McPrgBlockVariableInfo> GetLineVariableInfos(string line)
    {
        var valueInfos = new List<McPrgBlockVariableInfo>();
        if (line.IsNullOrEmpty())
        {
            return [];
        }

        var variableChar = '\0';
        var value = "";

        //[]が出現したらアドレスと認識してスキップする
        var bracketCount = 0;

        // N1G1X0Y0J40AB40Z.5;

        foreach (var c in line)
        {
            if (bracketCount > 0)
            {
                // Nested brackets are counted so that letters inside an expression such as
                // "X[#1+2]" stay part of X's value.
                if (c.Equals('['))
                {
                    bracketCount++;
                }

                if (c.Equals(']'))
                {
                    bracketCount--;
                }

                //アドレス内の文字列を加算する
                value += c;
            }
            else
            {
                var isVarChar = c.IsBetween('A', 'Z');

                if (c.Equals('['))
                {
                    bracketCount++;
                }

                if (isVarChar)
                {
                    //変数制御文字 + 値取得中に次の変数制御文字が来た場合は変数値を保存
                    if (variableChar != 0)
                    {
                        var nextSet = ToBlockVariableInfo(value, variableChar);

                        valueInfos.Add(nextSet);
                    }

                    //変数制御文字を保存
                    variableChar = c;
                    //加算用文字列を初期化
                    value = "";
                }
                else
                {
                    // 値を一時変数に記録
                    value += c;
                }
            }
        }

        // A trailing letter with no value is dropped. For example, "G1X5A" yields only G and X.
        if (variableChar != 0 && value.IsNullOrEmpty().Not())
        {
            //最後の値を保存（変数制御文字 + 値取得中に終わったら更新）
            var nextSet = ToBlockVariableInfo(value, variableChar);

            valueInfos.Add(nextSet);
        }

        return valueInfos;
    }

    private string GetPartNumberCandidate(List<PartsNoFormat> formats)
    {
        App.AddLog($"{nameof(McPrgCode)}.{nameof(GetPartNumberCandidate)} Start FormatsCount={formats.Count}");
        try
        {
            if (formats.Count <= 0)
            {
                return "";
            }

            // 長い型式から降順に判定していく
            formats.Sort((x, y) => x.NoFormat.Length.CompareTo(y.NoFormat.Length));
            formats.Reverse();
            
            // コメントのある先頭5ブロックを検索
            foreach (var comments in Comments.Where(x => x.Count > 0).Take(5))
            {
                foreach (var comment in comments)
                {
                    var input = comment.RemoveBracket("(");
                    var detNum = "";
                    if (formats.Any(x =>
                        {
                            // The first format that matches supplies the returned number, and Any
                            // stops there.
                            var (isMatch, str) = x.IsMatchForCandidate(input);
                            if (isMatch)
                            {
                                detNum = str;
                            }

                            return isMatch;
                        }))
                    {
                        App.AddLog("McPrgCode Detect GetPartNumberCandidate Comment=" + comment + " DetNum=" + detNum);
                        return detNum;
                    }
                }
            }

            return "";
        }
        catch (Exception ex)
        {
            App.SetErr(ex);
            return "";
        }
    }

    private string GetPrgInfoStr()
    {
        var infos = new List<string>();
        var types = PrgCodeInfos.Keys.ToList();
        foreach (var type in types)
        {
            // Writes four entries per type in the form name, Exist=[...], Row=[...], Value=[...]
            // for the log line.
            infos.Add(type.Name());
            infos.Add($"Exist=[{PrgCodeInfoExists[type]}]");
            infos.Add($"Row=[{PrgCodeInfoRows[type]}]");
            infos.Add($"Value=[{PrgCodeInfos[type]}]");
        }

        return infos.JoinStr(",");
    }

    private void RefreshNotGet()
    {
        var isNotGetPrg = false;
        foreach (var blockComments in Comments)
        {
            // Stops at the first line with a matching comment.
            if (blockComments.Any(x => x.ContainsIgnoreCase(NotGetCommentStr)))
            {
                isNotGetPrg = true;

                break;
            }
        }

        IsNotGetPrg = isNotGetPrg;
    }

    private void RefreshPrgInfo()
    {
        // SeqNos does not depend on comments, but RefreshNotGet reads Comments and so must follow
        // the assignment.
        RefreshSeqNos();
        Comments = GetPrgComments();
        RefreshNotGet();
    }

    private void RefreshSeqNos()
    {
        var currentSeqNo = 0;
        Regex seqRegex = SeqNoRegex;
        SeqNos.Clear();
        foreach (var code in this)
        {
            // Carries the last N number forward. For example, "N10", "G0" and "N20" give 10, 10
            // and 20.
            var (isMatch, seqNo) = GetSeqNo(code, seqRegex);

            if (isMatch)
            {
                currentSeqNo = seqNo;
            }

            SeqNos.Add(currentSeqNo);
        }
    }

    public static (bool isMatch, int seqNo) GetSeqNo(string code, Regex seqRegex = null)
    {
        seqRegex ??= SeqNoRegex;
        // Matches only an N at the very start of the line. "N0010X1" gives (true, 10), while
        // "G0N5" gives (false, -1).
        var match = seqRegex.Match(code);
        if (match.Success)
        {
            return (true, match.Groups[1].Value.ToInt());
        }

        return (false, -1);
    }
    /// <summary>
    /// A new Regex is built on every access, so RefreshSeqNos reads it once before its loop.
    /// </summary>
    private static Regex SeqNoRegex => new ("^N([0-9]+)");

    private void RefreshVolumeInfo()
    {
        VolumeCommentEnabled = false;
        VolumeCount = 1;
        foreach (var commentLine in Comments)
        {
            foreach (var comment in commentLine)
            {
                // The last matching comment in the program wins. For example, "(COUNT@2)" followed
                // later by "(COUNT@5)" gives 5.
                if (VolumeCountCommentRegex(comment, out var vol))
                {
                    VolumeCommentEnabled = true;
                    VolumeCount = vol;
                }
            }
        }
    }

    private string RegexToolComment(string code)
    {
        // Returns the whole text of the last match, including "(@@T" and the closing parenthesis,
        // which is what CommentToTool receives.
        var regex = new Regex(@"\(@@T+(.*)\)");
        var matches = regex.Matches(code);
        if (matches.Count <= 0)
        {
            return null;
        }

        string preserve = null;
        //最も右配列のToolを選択する
        for (var i = 0; i < matches.Count; i++)
        {
            preserve = matches[i].Value;
        }

        if (preserve.IsNullOrEmpty().Not())
        {
            return preserve;
        }

        return null;
    }

    private static McPrgBlockVariableInfo ToBlockVariableInfo(string valueStr, char ncPgVar)
    {
        var dbl = valueStr.ToDbl(0);
        // The point flag keeps "5" and "5." apart even though both give the same number.
        var pointExist = valueStr.Contains('.');
        return new McPrgBlockVariableInfo(ncPgVar, dbl, pointExist, valueStr);
    }

    private bool VolumeCountCommentRegex(string comment, out int volumeCount)
    {
        volumeCount = 1;
        var regex = new Regex(VolumeRegexStr);
        var m = regex.Match(comment);
        if (m.Success.Not())
        {
            return false;
        }

        var volumeStr = m.Value;
        if (volumeStr.IsNullOrEmpty())
        {
            return false;
        }

        // Digits too large for an int fail TryParse, so the comment is ignored and the count stays
        // 1.
        if (int.TryParse(volumeStr, out var value).Not())
        {
            return false;
        }

        volumeCount = value;
        return true;
    }

    /// <summary>
    /// コメント内の終了判定付随情報から終了のコメントが記されている行かどうか判断する
    /// 記載されている行よりも後に実行されている場合はリモコンを押していない場合は終了をさせるのを防ぐ
    /// </summary>
    /// <param name="blockNo"></param>
    /// <param name="isHandlingRobot"></param>
    /// <returns></returns>
    public bool IsCommentEnd(int blockNo, bool isHandlingRobot)
    {
        var commentEndInfo = CommentEndInfo;
        if (commentEndInfo.HasEndComment.Not())
        {
            return false;
        }

        foreach (var endBlock in commentEndInfo.EndCommentBlocks)
        {
            if (isHandlingRobot.Not())
            {
                if (blockNo < endBlock)
                {
                    continue;
                }

                return true;
            }

            if (blockNo.EqualsAny(endBlock, endBlock + 1))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 指定したブロックに機械停止コードが記載されているかどうか
    /// </summary>
    /// <param name="blockNo"></param>
    /// <returns></returns>
    public bool HasM0(int blockNo)
    {
        var blockCode = this.ValueOrDefault(blockNo);
        if (blockCode.IsNullOrEmpty())
        {
            return false;
        }
        var code = RemoveComment(blockCode);
        // Only the first M code after comment removal is checked. "M00" returns true, while "M30
        // M0" returns false.
        var regex = new Regex(@"M\d+");
        var match = regex.Match(code);
        if (match.Success.Not())
        {
            return false;
        }

        //後ろのM数字コードを取得
        if (match.Value.Substring(1).ToInt() != 0)
        {
            return false;
        }

        return true;
    }

    public void UpdateMainPrgInfo(McPrgInfo mainInfos)
    {
        // Copies five fields; other entries of MainPrgCodeInfos keep their previous values.
        MainPrgCodeInfos[PrgCodeInfoType.ProcessName] = mainInfos.ProcessName;
        MainPrgCodeInfos[PrgCodeInfoType.PartCode] = mainInfos.PartCode;
        MainPrgCodeInfos[PrgCodeInfoType.PartsName] = mainInfos.PartName;
        MainPrgCodeInfos[PrgCodeInfoType.Material] = mainInfos.Material;
        MainPrgCodeInfos[PrgCodeInfoType.HeatTreatmentSymbol] = mainInfos.HeatTreatmentSymbol;
    }

    public double GetPrgSize()
    {
        if (Count <= 0)
        {
            return 0;
        }

        // Lines are joined with CRLF and encoded with SJis.Encoding, and the byte count is divided
        // by 1000. For example, 2500 bytes gives 2.5.
        var bytes = Ralvero.Common.Data.StringMixIn.EncodeToBytes(this.JoinStr("\r\n"), Ralvero.Common.Data.SJis.Encoding);

        return bytes.Length / 1000.0;
    }

    public static string MacroEnableStr = "AC MACRO ON";
    /// <summary>
    /// G numbers that GetGcodes and GetBlockVarValues skip when looking for the codes in effect. A
    /// line whose G codes are all in this list counts as having none.
    /// </summary>
    public static List<double> OneShotGCode = [4, 5, 7, 7.1, 8, 10, 10.6, 11, 27, 28, 30, 30.1, 31, 36, 37, 37.1, 37.2, 39, 50, 92, 50.3, 52, 53, 60, 65, 70, 71, 72, 73, 74, 75, 76, 100, 101, 102, 103, 110];
    /// <summary>
    /// Accepted in place of '@' in COUNT and diagnosis comments.
    /// </summary>
    public static string OtherAtStr= "+AT+";
    /// <summary>
    /// Captures the digits and dots after each G. "G90G01.1" yields 90 and 1.1 once converted.
    /// </summary>
    private static Regex GCodeRegex { get; } = new (@"(?<=G)[\d\.]+", RegexOptions.Compiled);
    /// <summary>
    /// Matches only a whole comment, for example "(DIAG@KOM-MICS)" or "(SINDAN+AT+KOM-MICS)".
    /// </summary>
    private static Regex MachineDiagnosisRegex { get; } = new (@"\((DIAG|SHINDAN|SINDAN)(@|" + OtherAtStrToRegex + @")KOM-MICS\)", RegexOptions.Compiled);
    /// <summary>
    /// Spaces or dots may separate the words of the marker comment.
    /// </summary>
    private static Regex ChipFragPrgRegex { get; } = new (@"\(CHIP[ .]+FRAGMENTATION[ .]+IXBERIA[ .]+NORLADOR\)", RegexOptions.Compiled);
    private static Regex ChipFragPrgMacroRegex { get; } = new (@"\(NORLADOR CHIP FRAG MACRO\)", RegexOptions.Compiled);
    private static Regex KomMicsPrgVerRegex { get; } = new (@"\(VER[@-]+(.+)\)", RegexOptions.Compiled);
    private static Regex ChatterSupPrgRegex { get; } = new (@"\(CHATTER[ \.]+SUPPRESSION[ \.]+IXBERIA[ \.]+NORLADOR\)", RegexOptions.Compiled);
    private static Regex ChatterSupPrgMacroRegex { get; } = new (@"\(CHATTER\.SUPPRESSION\.MACRO\)", RegexOptions.Compiled);
}
