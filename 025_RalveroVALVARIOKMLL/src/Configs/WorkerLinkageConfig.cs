/*
 * Holds the worker-linkage settings: an on/off switch, the CSV save root folder, and one
 * AreaInfoConfig per area ID. The constructor fills AreaInfos with an entry for every ID from
 * WorkerLinkageAreaIdTypeMixin.GetAll(). Reading and writing go through an IniFlow that each class
 * builds fresh on every access. Validate normalises the folder path and then each area in turn.
 * FuncEnabled is true only when IsEnabled is set and at least one area has a non-empty name after
 * loading.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KML;
using Ralvero.VALVARIO.KMLib.WorkerDataLinkages;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.IO;

namespace Ralvero.VALVARIO.KMLL.Configs
{

/// <summary>
/// 作業者リンク情報
/// </summary>
[TypeConverter(typeof(CommentPropertyConverter))]
public class WorkerLinkageConfig : ConfigBase
{
    /// <summary>
    /// 親コンフィグクラスを取得
    /// </summary>
    private Config Config { get; }

    /// <summary>
    /// 有効化するか
    /// </summary>
    public bool IsEnabled { get; set; }

    /// <summary>
    /// CSV生成デバッグ用キャッシュを保持するか
    /// </summary>
    public bool DebugCsvCacheEnabled { get; set; }

    /// <summary>
    /// 作業者連動機能が使用可能な状態か
    /// </summary>
    public bool FuncEnabled => IsEnabled && AreaInfos.Any(x => x.Value.IsValid);

    /// <summary>
    /// CSV保存先のパス（末尾に"¥"なしのフルパスで保持する）(nullの場合はExeフォルダを使用する)
    /// </summary>
    public string CsvSaveRootDirPath { get; set; } = "";

    /// <summary>
    /// 各エリア情報
    /// </summary>
    public Dictionary<WorkerLinkageAreaIdType, AreaInfoConfig> AreaInfos { get; } = new Dictionary<WorkerLinkageAreaIdType, AreaInfoConfig>();

    /// <summary>
    /// 指定したエリアIDの設定値を取得する
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public AreaInfoConfig this[WorkerLinkageAreaIdType type] => AreaInfos[type];

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="config"></param>
    public WorkerLinkageConfig(Config config)
    {
        Config = config;
        // インスタンス化する
        AreaInfos = WorkerLinkageAreaIdTypeMixin.GetAll().ToDictionary(x => x, x => new AreaInfoConfig
        {
            AreaId = x
        });
    }

    /// <summary>
    /// フローデータ化する
    /// </summary>
    private IniFlow<WorkerLinkageConfig> Flow
    {
        get
        {
            var ret = new IniFlow<WorkerLinkageConfig>(this);
            ret.Add(x => x.IsEnabled, false);
            // The default is passed as a lambda, so Config.ExeDir is read only when a default is
            // actually needed.
            ret.Add(x => x.CsvSaveRootDirPath, () => DefaultCsvSaveRootDir);

            // 各エリア情報書き込み
            ret.AddAction(() => {
                foreach (var (id, info) in AreaInfos) {
                    ret.AddConfig(info, $"{id}");
                }
            });

            return ret;
        }
    }

    /// <summary>
    /// CSV保存先のデフォルトパス
    /// </summary>
    private string DefaultCsvSaveRootDir => Path.Combine(Config.ExeDir, "Data", "Operator");

    /// <summary>
    /// 値を正規化する
    /// </summary>
    public override void Validate()
    {
        // 保存先の整形を行い、無効な値の場合はデフォルトを使用するように変更する
        CsvSaveRootDirPath = (CsvSaveRootDirPath ?? "").Trim();
        // An empty path passes this check, so after trimming it is kept as an empty string rather
        // than replaced by the default.
        if (!CheckCsvSaveRootDirPath(CsvSaveRootDirPath).IsValid)
        {
            CsvSaveRootDirPath = DefaultCsvSaveRootDir;
        }

        // エリア情報の変換
        AreaInfos.ForEach((id, info) => {
            // IDを再設定しておく
            info.AreaId = id;
            info.Validate();
        });
    }

    /// <summary>
    /// CSV保存先の妥当性チェック
    /// </summary>
    /// <param name="path">パス</param>
    /// <returns></returns>
    public static (bool IsValid, string Reason) CheckCsvSaveRootDirPath(string path)
    {
        // 空の場合はエラーにはしないしreasonは返さない
        if (path.IsNullOrEmpty()) return (true, "");

        // "\", "/"で分割して1つの文字列にして検査する
        var isValidStr = path.Split(new[] { @"\", "/", @":\" , @":/"}, System.StringSplitOptions.RemoveEmptyEntries).JoinStr("").ToString();
        // ファイル・またパス文字列として使用不可能な文字が存在したか
        var hasInvalidChar = path.ContainsAny(Path.GetInvalidPathChars()) || isValidStr.ContainsAny(Path.GetInvalidFileNameChars());
        // The whole path is checked against invalid path characters, while the joined segments are
        // checked against the stricter set of invalid file-name characters.
        if (!hasInvalidChar)
        {
            return (true, "");
        }
        else
        {
            // The reason text comes from the "WorkerLinkageConfig" string resource group.
            return (false, ResStr(1));
        }
        
    }

    /// <summary>
    /// Iniファイルから
    /// </summary>
    /// <param name="ini">Iniインスタンス</param>
    /// <returns></returns>
    protected override bool ReadInner(IniBase ini)
    {
        return Flow.Read(ini);
    }

    /// <summary>
    /// Iniファイルに
    /// </summary>
    /// <param name="ini">Iniインスタンス</param>
    /// <param name="all">保存するすべての内容を書き込む場合はtrue</param>
    /// <returns></returns>
    protected override bool WriteInner(IniBase ini, bool all)
    {
        return Flow.Write(ini, all);
    }

    /// <summary>
    /// ネーム空間内で使用する文字列リソースを取得する
    /// </summary>
    /// <param name="no">文字列リソース番号</param>
    /// <returns></returns>
    private static string ResStr(int no) => KMLL.Program.ResStr.Get("WorkerLinkageConfig", no);
}


/// <summary>
/// 各エリアごとの作業者リンク情報
/// </summary>
public class AreaInfoConfig : ConfigBase, ILinkAreaInfo
{

    #region 設定値

    /// <summary>
    /// エリアIDを取得または設定する
    /// </summary>
    public WorkerLinkageAreaIdType AreaId { get; set; }

    /// <summary>
    /// エリア名を取得または設定する
    /// </summary>
    public string Name { get; set; } = "";

    /// <summary>
    /// 作業者情報にセットされる作業タイプを取得または設定する
    /// </summary>
    public AreaWorkType WorkType { get; set; }

    #endregion

    #region 読み取り専用情報

    /// <summary>
    /// エリア名の文字列番号で使用可能な文字数上限
    /// </summary>
    public static int NameLengthMax => 20;

    /// <summary>
    /// エリア名の文字列番号で使用可能な文字種の検査用の正規表現パターン(使用可能な文字種以外の文字が含まれていればマッチする)
    /// </summary>
    /// <remarks>
    /// グループ化+オルタネーションの形式で書く
    /// </remarks>
    public static string InvalidNameRegexPattern => "||[^a-zA-Zａ-ｚＡ-Ｚ\\d\\p{IsHiragana}\\p{IsKatakana}\\p{IsCJKUnifiedIdeographs}]||".RemoveWPipe();

    /// <summary>
    /// フォルダ名を取得する
    /// </summary>
    public string DirName => $"{AreaId.GetName()}_{Name}";

    /// <summary>
    /// 値が有効かを取得する
    /// </summary>
    public bool IsValid => !Name.IsNullOrEmpty();

    #endregion

    #region 公開関数

    /// <summary>
    /// フローデータ化する
    /// </summary>
    private IniFlow<AreaInfoConfig> Flow
    {
        get
        {
            var ret = new IniFlow<AreaInfoConfig>(this);
            // A missing name loads as empty, which leaves the area invalid.
            ret.Add(x => x.Name, "");
            ret.Add(x => x.WorkType, AreaWorkType.None);
            return ret;
        }
    }

    /// <summary>
    /// 値を正規化する
    /// </summary>
    public override void Validate()
    {
        Name = (Name ?? "").Trim().ReplaceByRegex(InvalidNameRegexPattern, "").Left(NameLengthMax);
    }

    /// <summary>
    /// エリア名の妥当性検証を行う
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static (bool IsValid, string Reason) CheckName(string name)
    {
        // Null or empty input counts as valid and returns no reason, just as in the folder-path
        // check.
        if (name.IsNullOrEmpty()) return (true, "");

        // The character test runs before the length test. So a name that is too long and also
        // contains a symbol reports only the character error (resource 3).
        if (name.Trim().IsMatch(InvalidNameRegexPattern))
        {
            return (false, ResStr(3));
        }

        // The length is measured after trimming, so leading and trailing spaces do not count
        // toward the 20-character limit.
        if (name.Trim().Length > NameLengthMax)
        {
            return (false, ResStr(4)); 
        }
        
        return (true, "");
    }

    /// <summary>
    /// Iniファイルから
    /// </summary>
    /// <param name="ini">Iniインスタンス</param>
    /// <returns></returns>
    protected override bool ReadInner(IniBase ini)
    {
        return Flow.Read(ini);
    }

    /// <summary>
    /// Iniファイルに
    /// </summary>
    /// <param name="ini">Iniインスタンス</param>
    /// <param name="all">保存するすべての内容を書き込む場合はtrue</param>
    /// <returns></returns>
    protected override bool WriteInner(IniBase ini, bool all)
    {
        return Flow.Write(ini, all);
    }

    #endregion

    /// <summary>
    /// ネーム空間内で使用する文字列リソースを取得する
    /// </summary>
    /// <param name="no">文字列リソース番号</param>
    /// <returns></returns>
    private static string ResStr(int no) => KMLL.Program.ResStr.Get("WorkerLinkageConfig", no);
}
}
