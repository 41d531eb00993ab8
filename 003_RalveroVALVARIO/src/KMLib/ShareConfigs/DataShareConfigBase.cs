/*
 * Provides the base for share configs: a TargetType, plugin GUID and menu ID stored in the General
 * section of an INI that CreateIni opens with IniOnMemoryEncryption. ShareFileMngLib lets the user
 * pick a target path and suggests a timestamped .komv name built from DocPath and FileNameHeader.
 * It then writes the config to that path, and it also checks a set of MC IDs against the
 * accessible ones. TargetFormTypeMixin supplies the localized form-type name that FileNameHeader
 * uses by default.
 */
namespace Ralvero.VALVARIO.KMLib.ShareConfigs {
    using Ralvero.Common;
    using Ralvero.Common.Data;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;


    /// <summary>
    /// 他システムからのデータ共有用Config基底クラス。
    /// </summary>
    public abstract class DataShareConfigBase : ConfigBase {
        /// <summary>
        /// 遷移先フォーム種別
        /// </summary>
        public TargetFormType TargetType { get; set; }

        /// <summary>
        /// プラグインGUID
        /// </summary>
        public string PluginGuid { get; protected set; } = string.Empty;

        /// <summary>
        /// メニューID
        /// </summary>
        public string MenuId { get; protected set; } = "";

        /// <summary>
        /// 保存ファイル名のヘッダ名
        /// </summary>
        public virtual string FileNameHeader {
            // Name throws ArgumentOutOfRangeException for a TargetType it does not map, which also
            // stops OutputShareConfig.
            get { return TargetType.Name(); }
        }

        /// <summary>
        /// A new IniFlow is built on every access, so ReadInner and WriteInner each work with their
        /// own flow. TargetType and PluginGuid use custom read and write actions, so missing keys
        /// fall back to the overridable DefaultTargetType and DefaultPluginGuid. MenuId uses a
        /// plain entry with an empty default.
        /// </summary>
        private IniFlow<DataShareConfigBase> Flow {
            get {
                var ret = new IniFlow<DataShareConfigBase>(this);

                ret.AddSection("General");

                ret.AddRead(() => {
                    var ini = ret.Ini;

                    TargetType = ini.GetValue("TargetType", DefaultTargetType);
                    PluginGuid = ini.GetValue("PluginGuid", DefaultPluginGuid);
                });

                ret.AddWrite(() => {
                    var ini = ret.Ini;

                    ini.SetValue("TargetType", TargetType);
                    ini.SetValue("PluginGuid", PluginGuid);
                });

                ret.Add(x => x.MenuId, "");

                return ret;
            }
        }

        protected override bool ReadInner(IniBase ini) {
            return Flow.Read(ini);
        }

        protected override bool WriteInner(IniBase ini, bool all) {
            return Flow.Write(ini, all);
        }

        /// <summary>
        /// Derived share configs inherit this INI type unless they override CreateIni.
        /// </summary>
        protected override IniBase CreateIni(string path) {
            return new IniOnMemoryEncryption(path);
        }

        /// <summary>
        /// Used when the TargetType key is absent on read; derived configs can override it for
        /// their own form.
        /// </summary>
        protected virtual TargetFormType DefaultTargetType {
            get { return TargetFormType.CutResult; }
        }

        protected virtual string DefaultPluginGuid {
            get { return string.Empty; }
        }
    }

    /// <summary>
    /// データシェア用ファイル管理ライブラリー
    /// </summary>
    public static class ShareFileMngLib {
        public const string ViewerShareExt = ".komv";
        public const string WithoutEncryptionExt = ".koms";


        /// <summary>
        /// ドキュメントパス
        /// </summary>
        public static string DocPath { get; set; }

        /// <summary>
        /// 共有ファイル出力する
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public static bool OutputShareConfig(this DataShareConfigBase config) {
            // The suggested name is DocPath, a backslash, FileNameHeader, an underscore, the
            // current time from ToYYYYMMDD_HHMM, and .komv.
            var path =
                Utils.SelectWriteFile(null, ViewerShareExt, DocPath + "\\" + config.FileNameHeader + "_" + DateTimeMixIn.ToYYYYMMDD_HHMM(DateTime.Now, true) + ViewerShareExt);
            // An empty selected path is treated as success, and nothing is written.
            if (path.IsNullOrEmpty()) {
                return true;
            }
            return config.Write(path);
        }

        /// <summary>
        /// McIdsを対象に
        /// アクセスできるMcIdがあるかをチェックする
        /// </summary>
        /// <param name="checkedMcIds">チェック対象のMcId</param>
        /// <param name="accessibleMcIds">アクセス可能なMcIds</param>
        /// <param name="exceptionIfMcIdIsEmpty">checkedMcIdsが空の場合エラーにする</param>
        public static void McAccessCheck(IList<string> checkedMcIds, IList<string> accessibleMcIds, bool exceptionIfMcIdIsEmpty = true) {
            // The non-short-circuit & evaluates both sides, which has no side effect here. An
            // empty list passes when exceptionIfMcIdIsEmpty is false, since All is true for no
            // elements; otherwise any ID missing from accessibleMcIds leads to message 2.
            if (!checkedMcIds.Any() & exceptionIfMcIdIsEmpty) {
                App.ThrowException(ResStr(1));
            }
            if (!checkedMcIds.All(x => accessibleMcIds.Contains(x))) {
                App.ThrowException(ResStr(2));
            }
        }

        private static string ResStr(int no) {
            return App.ResStr.Get("ShareFileMng", no);
        }
    }
    /// <summary>
    /// データシェア処理実行種別
    /// </summary>
    public static class TargetFormTypeMixin {
        /// <summary>
        /// 名前
        /// </summary>
        public static string Name(this TargetFormType type) {
            // Each case returns an entry from the TargetFormType resource group; HistoryDataSearch
            // maps to 13 and Plugin to 12, and 10 and 11 are not used here. Unlisted values throw.
            switch (type) {
            case TargetFormType.CutResult:
                return ResStr(1);
            case TargetFormType.LoadEqualize:
                return ResStr(2);
            case TargetFormType.TimeChart:
                return ResStr(3);
            case TargetFormType.CutResultOverlay:
                return ResStr(4);
            case TargetFormType.Bbs:
                return ResStr(5);
            case TargetFormType.MultiLoadEqualize:
                return ResStr(6);
            case TargetFormType.MakerChat:
                return ResStr(7);
            case TargetFormType.RealtimeOperatingStatus:
                return ResStr(8);
            case TargetFormType.MachineInfo:
                return ResStr(9);
            case TargetFormType.HistoryDataSearch:
                return ResStr(13);
            case TargetFormType.Plugin:
                return ResStr(12);
            default:
                throw new ArgumentOutOfRangeException("type", type, null);
            }
        }
        private static string ResStr(int no) {
            return App.ResStr.Get("TargetFormType", no);
        }
    }
}
